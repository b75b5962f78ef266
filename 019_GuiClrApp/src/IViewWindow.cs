using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows;

using GuiClr.App.Enums;
using GuiClr.Controls;
using GuiClr.SavedViews;

namespace GuiClr.App
{
  /// <summary>
  /// Raised with the view window that is involved.
  /// </summary>
  public delegate void ViewWindowHandler(IViewWindow viewWindow);
  
  /// <summary>
  /// A top-level window that hosts tab panels. It can be saved and restored, switched to full
  /// screen, and cycled between view panels.
  /// </summary>
  public interface IViewWindow : IDisposable
  {
    /// <summary>
    /// Gets the tab panel which is either focused.
    /// A focused view panel is itself.  A focused child panel is the
    /// view panel parent containing it AND the child panel itself.
    /// 
    /// A pure dialog panel (not subclassing view or child panel) has
    /// no concept of focus and will return itself (the tab panel focused).
    /// </summary>
    IViewPanel FocusedViewPanel { get; }
    /// <summary>
    /// Setting this raises FocusedPanelChanged.
    /// </summary>
    ITabPanel FocusedPanel { get; set; }
    LoginMode LoginMode { get; set; }
    event VoidHandler FocusedPanelChanged;
    IEnumerable<ITabPanel> TabPanels { get; }
    /// <summary>
    /// Captures the window state so it can be restored later with LoadData.
    /// </summary>
    SavedViewWindow SaveData();
    void LoadData(SavedViewWindow savedViewWindow);
    /// <summary>
    /// Adds a panel and gives it focus. AddPanelNoFocus adds a panel without changing focus.
    /// </summary>
    void AddPanelWithFocus(ITabPanel panel);
    IntPtr Handle { get; }
    void AddPanelNoFocus(ITabPanel panel);
    void ReplacePanel(ITabPanel oldPanel, ITabPanel newPanel);
    IEnumerable<IViewPanel> ViewPanels { get; }
    void Activate();
    void ShowSiteLogin();
    void ShowAndActivate();
    void Close();
    WindowState WindowState { get; set; }
    event VoidHandler WindowStateChanged;
    Rect Bounds { get; set; }
    event VoidHandler BoundsChanged;
    bool CycleViewPanels { get; set; }
    void CreateDefaultTabPanel(bool bIsInitialTab);
    /// <summary>
    /// Closes every tab except the default one.
    /// </summary>
    void CloseTabPanelsExceptDefault();
    event VoidHandler CycleViewPanelsChanged;
    bool FullScreen { get; set; }

    ActiveObjectTracker ActiveObjectTracker { get; }
    INotificationTray ClientNotificationTray { get; }
    event VoidHandler FullScreenChanged;

    FrameworkElement UI { get; }
    
    Window Form { get; set; }
    /// <summary>
    /// Called before closing. Returns whether the close may go ahead.
    /// </summary>
    bool PreClosing();
    Rectangle GetWindowRectangle();
    double GetActualWindowWidth();
    bool HasSiteLoginPanel { get; }
    bool IsMainViewWindow { get; set; }
    event ViewWindowHandler RequestActivate;
    event VoidHandler RequestClose;
    event CancelEventHandler Closing;
    event ViewWindowHandler Closed;
    /// <summary>
    /// The number of view panels in the window.
    /// </summary>
    uint ViewPanelCount  { get; set; }
    void RedrawTabInView();
  }
}
