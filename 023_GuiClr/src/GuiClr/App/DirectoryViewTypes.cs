namespace GuiClr.App
{
    /// <summary>
    /// How a directory view is opened: to read the entries under its paths, or to write them too.
    /// The other names are the ones the callers use for a read view.
    /// </summary>
    public enum ViewType
    {
        readOnly,
        write,
        Read = readOnly,
        ReadOnly = readOnly,
        Get = readOnly,
        Flat = readOnly
    }

    /// <summary>
    /// A reference-counted view controller over a native model.
    /// </summary>
    public interface IManagedViewModel
    {
        int IncreaseRefCount();

        void DecreaseRefCount();
    }
}
