using System.Collections.Generic;
using EagleClr;

namespace GuiClr.App
{
    /// <summary>
    /// One directory key as a view reports or writes it: its path and its attributes by name (the
    /// value under "val").
    /// </summary>
    public class DirectoryEntry
    {
        public string Path { get; set; }

        public Dictionary<string, Iotas.Iota> Attributes { get; set; } = new Dictionary<string, Iotas.Iota>();
    }

    /// <summary>
    /// A directory view's change: the keys added or modified, then the paths deleted, each in the
    /// order they happened.
    /// </summary>
    public class ViewChanged
    {
        public List<DirectoryEntry> AddModified { get; } = new List<DirectoryEntry>();

        public List<string> Deleted { get; } = new List<string>();
    }

    /// <summary>
    /// A directory view was closed by its source; no listener reads more than the event.
    /// </summary>
    public class ViewClosed
    {
    }

    public delegate void ViewOpenResultHandler(object sender, Error error);

    public delegate void ViewChangedHandler(object sender, ViewChanged viewChanged);

    public delegate void ViewClosedHandler(object sender, ViewClosed viewClosed);

    public delegate void ViewRevertResultHandler(object sender, Error error);
}
