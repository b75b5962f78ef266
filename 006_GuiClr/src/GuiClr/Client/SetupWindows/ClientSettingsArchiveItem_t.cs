namespace GuiClr.Client.SetupWindows
{
    /// <summary>
    /// The client settings archive items (CheckBoxGroupPanel's Value and Editable). No file names
    /// its values; nothing reads or sets one.
    /// </summary>
    public enum ClientSettingsArchiveItem_t
    {
    }
}
