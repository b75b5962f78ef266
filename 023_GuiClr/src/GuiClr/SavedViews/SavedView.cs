using System;
using System.Collections.Generic;
using System.Linq;
using EagleClr;
using GuiClr.App;

namespace GuiClr.SavedViews
{
    /// <summary>
    /// A whole view panel as it is stored or shared: its child panels by position, layout,
    /// playback state, the focused panel, name and logical id, and who changed it last.
    /// </summary>
    public class SavedView
    {
        public SavedView(SavedViewGid savedViewGid, Creator creatingApplication, ClientApplicationGid creatingClientAppGid,
            IEnumerable<ChildPanel> childPanels, GuiClr.Layout layout, TransportSettings transportSettings, int maximizedPanel,
            string name, UserGid lastEditingUser, string lastEditingUserName, Uuid lastStateChangeId,
            ulong stateSequenceNumber, IEnumerable<KeyValuePair<Gid, ChildPanel>> armedPanels, uint logicalId)
        {
            SavedViewGid = savedViewGid;
            CreatingApplication = creatingApplication;
            CreatingClientAppGid = creatingClientAppGid;
            ChildPanels = childPanels == null ? new List<ChildPanel>() : childPanels.ToList();
            Layout = Layout.Of(layout);
            TransportSettings = transportSettings;
            MaximizedPanel = maximizedPanel;
            Name = name;
            LastEditingUser = lastEditingUser;
            LastEditingUserName = lastEditingUserName;
            LastStateChangeId = lastStateChangeId;
            StateSequenceNumber = stateSequenceNumber;
            ArmedPanels = armedPanels == null ? new List<KeyValuePair<Gid, ChildPanel>>() : armedPanels.ToList();
            LogicalId = logicalId;
        }

        public SavedViewGid SavedViewGid { get; set; }
        public Creator CreatingApplication { get; private set; }
        public ClientApplicationGid CreatingClientAppGid { get; internal set; }
        public IEnumerable<ChildPanel> ChildPanels { get; private set; }
        public Layout Layout { get; private set; }
        public TransportSettings TransportSettings { get; private set; }
        /// <summary>
        /// Position of the maximized (focused) panel, or -1 when none is.
        /// </summary>
        public int MaximizedPanel { get; private set; }
        public string Name { get; private set; }
        public UserGid LastEditingUser { get; private set; }
        public string LastEditingUserName { get; private set; }
        public Uuid LastStateChangeId { get; private set; }
        public ulong StateSequenceNumber { get; private set; }
        public IEnumerable<KeyValuePair<Gid, ChildPanel>> ArmedPanels { get; set; }
        public uint LogicalId { get; private set; }
    }

    /// <summary>
    /// A view window as it is stored between runs: its bounds and state and its view panels.
    /// </summary>
    public class SavedViewWindow
    {
        public SavedViewWindow()
        {
            SavedViews = new List<SavedView>();
        }

        public System.Drawing.RectangleF Bounds { get; set; }
        public System.Windows.WindowState State { get; set; }
        public bool FullScreen { get; set; }
        public bool CycleViewPanels { get; set; }
        public IEnumerable<SavedView> SavedViews { get; set; }
    }

    /// <summary>
    /// All the view windows of a client, in window order.
    /// </summary>
    public class Windows
    {
        public Windows(IEnumerable<SavedViewWindow> savedWindows)
        {
            SavedWindows = savedWindows.ToList();
        }

        public IEnumerable<SavedViewWindow> SavedWindows { get; private set; }
    }
}
