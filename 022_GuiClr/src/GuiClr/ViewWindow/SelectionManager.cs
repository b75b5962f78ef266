/*
 * Picks the first visible child panel that shows a device, map or web link, searching all view
 * windows in a fixed priority order. FindFirstChildPanel_ sorts the main window and its view
 * windows into non-minimized and minimized lists. It then gathers panels through AddChildPanels_
 * in four passes and lets the predicate pick the first match.
 */
namespace GuiClr.ViewWindow
{
  using System;
  using System.Collections.Generic;
  using GuiClr.App;
  using GuiClr.Client;
  using GuiClr.ImagePanel;
  using static Module1;

  internal partial class SelectionManager : GuiClr.App.SelectionManager
  {
    public SelectionManager()
    {
    }

    protected override ChildPanel FindFirstDevicePanel_()
    {
      return FindFirstChildPanel_(MatchesDevice_);
    }

    protected override ChildPanel FindFirstMapPanel_()
    {
      return FindFirstChildPanel_(MatchesMap_);
    }

    protected override ChildPanel FindFirstWebLinkPanel_()
    {
      return FindFirstChildPanel_(MatchesWebLink_);
    }

    /// <summary>
    /// With bFocusedPanel true, adds the visible child panels of the window's current view panel,
    /// or nothing if there is none; with false, adds those of every other docked view panel,
    /// skipping the current one so no panel is listed twice.
    /// </summary>
    void AddChildPanels_(List<ChildPanel> pChildPanels, ViewWindow pWindow, bool bFocusedPanel)
    {
      var pFocusedViewPanel = pWindow.CurrentViewPanel;

      if (bFocusedPanel)
      {
        if (pFocusedViewPanel != null)
        {
          pChildPanels.AddRange(pFocusedViewPanel.VisibleChildPanels);
        }
      }
      else
      {
        foreach (var pViewPanel in pWindow.GetDockedViewPanelList())
        {
          if (pViewPanel != pFocusedViewPanel)
          {
            pChildPanels.AddRange(pViewPanel.VisibleChildPanels);
          }
        }
      }
    }

    ChildPanel FindFirstChildPanel_(Predicate<ChildPanel> predicate)
    {
      var mainWindow = GuiManager.Instance.MainWindow;

      var focusedWindows = new List<ViewWindow>();
      var backgroundWindows = new List<ViewWindow>();

      // Non-minimized windows come first, minimized windows last
      if (mainWindow.WindowState != System.Windows.Forms.FormWindowState.Minimized)
      {
        focusedWindows.Add(mainWindow);
      }
      else
      {
        backgroundWindows.Add(mainWindow);
      }

      foreach (ViewWindow viewWindow in mainWindow.ViewWindows)
      {        
        if (viewWindow.WindowState != System.Windows.Forms.FormWindowState.Minimized)
        {
          focusedWindows.Add(viewWindow);
        }
        else
        { 
          backgroundWindows.Add(viewWindow);
        }
      }

      // Example: with the main window open and one minimized view window W, the list holds main's
      // current panel, then main's other docked panels, then W's current panel, then W's other
      // docked panels; Find returns the earliest match or null.
      var pChildPanels = new List<ChildPanel>();

      foreach (var viewWindow in focusedWindows)
      {
        AddChildPanels_(pChildPanels, viewWindow, true);
      } 
      foreach (var viewWindow in focusedWindows)
      {
        AddChildPanels_(pChildPanels, viewWindow, false);
      }

      foreach (var viewWindow in backgroundWindows)
      {
        AddChildPanels_(pChildPanels, viewWindow, true); 
      }
      foreach (var viewWindow in backgroundWindows)
      {
        AddChildPanels_(pChildPanels, viewWindow, false);
      }

      return pChildPanels.Find(predicate);
    }

    unsafe bool MatchesDevice_(ChildPanel pPanel)
    { 
      // Only image panels can match a device; the result comes from sdr on the panel's
      // DeviceAndServer and SelectedDevice.
      if (pPanel is not GuiClr.ImagePanel.ImagePanel imagePanel)
      {
        return false;
      }
      return sdr((CmnSys.DeviceAddress*) imagePanel.DeviceAndServer, (CmnSys.DeviceAddress*) SelectedDevice);
    }
  }
}
