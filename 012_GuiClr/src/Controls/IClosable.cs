namespace GuiClr.Controls
{
    /// <summary>
    /// Dialog content that can ask its window to close. The dialog manager listens to RequestClose
    /// while the window is open and calls Closed once it has closed.
    /// </summary>
    public interface IClosable
    {
        event BoolHandler RequestClose;

        void Closed();
    }
}
