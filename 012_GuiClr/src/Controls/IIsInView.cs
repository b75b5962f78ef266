namespace GuiClr.Controls
{
    /// <summary>
    /// A view model told whether its item is scrolled into view.
    /// </summary>
    public interface IIsInView
    {
        void SetIsInView(bool isInView);
    }
}
