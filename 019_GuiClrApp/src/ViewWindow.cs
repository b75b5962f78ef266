using GuiClr.SavedViews;
using System;
using System.Collections.Generic;
using System.Windows;

namespace GuiClr.App
{
    // While it is not strictly true, you can think of the ViewWindow as being the main window, 
    // while an alarm window is kind of a child window, although it is not actually a child window.
    public interface ViewWindow : IDisposable
    {
        ViewPanel FocusedViewPanel { get; }
        TabPanel FocusedPanel { get; set; }
        event VoidHandler FocusedPanelChanged;

        IEnumerable<TabPanel> TabPanels { get; }

        /// <summary>
        /// Produces the saved form of the window that LoadData restores.
        /// </summary>
        SavedViewWindow SaveData();

        void LoadData(SavedViewWindow savedViewWindow);

        void AddPanel(TabPanel panel);

        /// <summary>
        /// Swaps one tab panel for another in the window.
        /// </summary>
        void ReplacePanel(TabPanel oldPanel, TabPanel newPanel);

        IEnumerable<ViewPanel> ViewPanels { get; }

        void Activate();
        void ShowAndActivate();
        void Close();

        WindowState WindowState { get; set; }
        event VoidHandler WindowStateChanged;

        Rect Bounds { get; set; }
        event VoidHandler BoundsChanged;

        bool CycleViewPanels { get; set; }
        event VoidHandler CycleViewPanelsChanged;

        bool FullScreen { get; set; }
        ActiveObjectTracker ActiveObjectTracker { get; }

        event VoidHandler FullScreenChanged;

        FrameworkElement UI { get; }

        /// <summary>
        /// Lets the window refuse to close, so callers check this before Close.
        /// </summary>
        bool PreClosing();

        event ViewWindowHandler RequestActivate;
        event VoidHandler RequestClose;

        /// <summary>
        /// Handlers can set Cancel to stop the window from closing.
        /// </summary>
        event System.ComponentModel.CancelEventHandler Closing;
        event ViewWindowHandler Closed;
    }
}
