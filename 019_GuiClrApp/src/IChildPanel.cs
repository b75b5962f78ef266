/*
 * Declares a disposable panel placed in a tab panel and a view panel. It exposes its gids and its
 * active, armed, selected and maximized states, and supports closing, cloning, and saving to or
 * loading from saved-view data. Armed, stream-mode and maximize changes and destruction are
 * reported through ChildPanelHandler, which passes the panel itself, so one handler can serve many
 * panels. PreviewClosed is a CancelEventHandler, so a listener can set Cancel on its arguments.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace GuiClr.App
{
    public delegate void ChildPanelHandler(IChildPanel panel);

    public interface IChildPanel : IDisposable
    {
        IEnumerable<Gid> Gids { get; }

        IChildPanel Clone();
        bool Active { get; set; }

        ITabPanel ParentTabPanel { get; set; }
        IViewPanel ParentViewPanel { get; set; }
        void Close();
        bool IsEmpty { get; }

        bool Armed { get; set; }
        event ChildPanelHandler ArmedChanged;

        bool Selected { get; set; }
        void SelectPanel();
        bool CanSelectPanel { get; set; }
 
        bool RegisterWithTracker { get; set; }

        event EventHandler Closed;
        event ChildPanelHandler Destroyed;

        /// <summary>
        /// These setters are write-only, so the overlay label, focus deferral, border and
        /// mouse-handler switches cannot be read back.
        /// </summary>
        string LabelOverlay { set; }
        StreamMode StreamMode { get; set; }
        event ChildPanelHandler StreamModeChanged;
        
        GuiClr.SavedViews.ChildPanel SaveData();
        void LoadData(GuiClr.SavedViews.ChildPanel panel);

        void ToggleFocus();
        bool IsMaximized { get; }
        bool CanMaximize { get; }
        bool DeferFocus { set; }
        bool ShowBorder { set; }
        bool DisconnectMouseHandlers { set; }
        event CancelEventHandler PreviewClosed;
        event ChildPanelHandler IsMaximizedChanged;
    }
}
