using System.Collections.Generic;
using GuiClr.Iotas;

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
        Flat = readOnly,
        // 006 DirectorySetupVC: no view opened yet (no counterpart, a free value)
        Invalid = 2,
        // 021 DirectorySetupPage: the page's own view, which it edits
        SingleView = write
    }

    /// <summary>
    /// One directory entry: its path and its attributes by name (the value sits under "val").
    /// </summary>
    public class DirectoryEntry
    {
        public string Path { get; set; }

        public IDictionary<string, Iota> Attributes { get; set; } = new Dictionary<string, Iota>();
    }

    /// <summary>
    /// The entries of an open view that were added or modified, and the paths that were deleted.
    /// </summary>
    public class ViewChanged
    {
        public IList<DirectoryEntry> AddModified { get; } = new List<DirectoryEntry>();

        public IList<string> Deleted { get; } = new List<string>();
    }

    /// <summary>
    /// Notice that a view was closed, and why.
    /// </summary>
    public class ViewClosed
    {
        public ViewClosed(EagleClr.Error error)
        {
            Error = error;
        }

        public EagleClr.Error Error { get; }
    }

    public delegate void ViewOpenResultHandler(object sender, EagleClr.Error error);

    public delegate void ViewChangedHandler(object sender, ViewChanged viewChanged);

    public delegate void ViewClosedHandler(object sender, ViewClosed viewClosed);

    public delegate void ViewRevertResultHandler(object sender, EagleClr.Error error);

    /// <summary>
    /// A reference-counted view controller over a native model.
    /// </summary>
    public interface IManagedViewModel
    {
        int IncreaseRefCount();

        void DecreaseRefCount();
    }
}
