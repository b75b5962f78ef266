namespace GuiClr.Controls
{
    /// <summary>
    /// A view model asked, before its dialog closes with OK, whether it may close.
    /// </summary>
    public interface IValidatable
    {
        bool Validate();
    }
}
