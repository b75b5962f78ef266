using GuiClr.SavedViews;
using System;
using System.Collections.Generic;
using System.Windows;

namespace GuiClr.App
{
    /// <summary>
    /// A single video panel held inside a tab or view panel, which the caller disposes when
    /// finished with it.
    /// </summary>
    public interface ChildPanel : IDisposable
    {
        IEnumerable<Gid> Gids { get; }
        /// <summary>
        /// Produces a separate panel, so the copy needs its own disposal.
        /// </summary>
        ChildPanel Clone();
        // Active means this is the panel that has the keyboard focus, and, therefore, receives keyboard events
		bool Active { get; set; }
        TabPanel ParentTabPanel { get; set; }
        ViewPanel ParentViewPanel { get; set; }
        void Close();
        bool IsEmpty { get; }

        // Armed means this ViewPanel will follow the staging selection
        bool Armed { get; set; }
        event ChildPanelHandler ArmedChanged;

        bool Selected { get; set; }
        void SelectPanel();
        /// <summary>
        /// When false, SelectPanel is expected to leave the selection unchanged.
        /// </summary>
        bool CanSelectPanel { get; set; }

        bool RegisterWithTracker { get; set; }

        event EventHandler Closed;
        event ChildPanelHandler Destroyed;

        /// <summary>
        /// Write-only, so callers cannot read back the label that is shown.
        /// </summary>
        string LabelOverlay { set; }

        StreamMode StreamMode { get; set; }
        event ChildPanelHandler StreamModeChanged;

        /// <summary>
        /// Returns the saved-views form of this panel, which LoadData takes back in.
        /// </summary>
        GuiClr.SavedViews.ChildPanel SaveData();

        void LoadData(GuiClr.SavedViews.ChildPanel panel);

        void ToggleFocus();

        bool IsMaximized { get; }
        event ChildPanelHandler IsMaximizedChanged;
    }
}
