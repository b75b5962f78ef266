namespace GuiClr.Controls
{
    /// <summary>
    /// A list item's view model told whether its item is scrolled into view, so it can run only
    /// while seen.
    /// </summary>
    public interface IActiveChild
    {
        void SetActive();
        void SetInactive();
    }
}
