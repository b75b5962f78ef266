namespace GuiClr.WpfBase.Dialogs
{
    /// <summary>
    /// Saves what a web address points at (an image of a page) to a file the user picks; the
    /// two keys name the localized messages for a failed download and a failed write.
    /// </summary>
    public interface ISaveFileFromWebProxy
    {
        void SaveFile(string url, string generateFailedKey, string saveFailedKey);
    }
}
