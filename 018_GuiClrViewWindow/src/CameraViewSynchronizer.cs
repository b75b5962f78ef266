/*
 * Keeps every view panel filled with one image panel per camera in the system catalog, and sizes
 * the focused panel's grid to the cameras that have data. The constructor collects camera IDs into
 * a sorted set and builds the panels. Catalog changes edit that set and rebuild all panels through
 * ResetImagePanels_. Stream status changes start a 150 ms timer, but only with the VAS capability;
 * its tick runs UpdateImagePanels_, which sets visibility, recomputes the layout and stops the
 * timer. Clip playback mode changes on the focused panel prune duplicate panels, add missing
 * cameras and run the same update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GuiClr.App;
using GuiClr.ImagePanel;
using GuiClr.SavedViews;
using GuiClr.ViewWindow;
using System.Windows;
using System.Windows.Threading;

namespace GuiClr.ViewWindow
{
  public class CameraViewSynchronizer : System.IDisposable
  {
    public CameraViewSynchronizer()
    {
      GuiManager.Instance.SystemCatalog.EntitiesChanged += OnEntitiesChanged_;

      m_mainViewWindow = GuiManager.Instance.MainViewWindow;
      m_mainViewWindow.FocusedPanelChanged += OnFocusedPanelChanged_;

      // Seeds the set from entities already in the catalog; later additions arrive through
      // OnEntitiesChanged_.
      foreach (var entity in GuiManager.Instance.SystemCatalog.Entities)
      {
        if (ShouldAddEntity_(entity))
        {
          m_devices.Add(entity.Id);
        }
      }
      // With no cameras at construction the panels are left untouched.
      if (m_devices.Count > 0)
      {
        ResetImagePanels_();
      }

      // The timer is created stopped; only OnStreamStatusChanged_ starts it.
      m_timer = new DispatcherTimer();
      m_timer.Tick += OnTimerTick_;
      m_timer.Interval = new System.TimeSpan(0, 0, 0, 0, m_kTimerInterval);
    }

    public void Dispose()
    {
      GuiManager.Instance.SystemCatalog.EntitiesChanged -= OnEntitiesChanged_;

      m_mainViewWindow.FocusedPanelChanged -= OnFocusedPanelChanged_;

      m_timer.Stop();
      m_timer.Tick -= OnTimerTick_;

      // Handlers are removed from the panels present now in every view window.
      foreach (var viewWindow in GuiManager.Instance.ViewWindows)
      {
        foreach (ViewPanel viewPanel in viewWindow.ViewPanels)
        {
          viewPanel.ClipPlaybackModeChanged -= OnClipPlaybackModeChanged_;
          foreach (var imagePanel in viewPanel.ImagePanels as List<ImagePanel.ImagePanel>)
          {
            imagePanel.StreamStatusChanged -= OnStreamStatusChanged_;
          }
        }
      }
    }

    private void OnTimerTick_(object o, System.EventArgs e)
    {
      UpdateImagePanels_();
    }

    /// <summary>
    /// A camera in the updated list marks the set dirty even when it is already present, because
    /// the SortedSet Add result is not checked. Removed IDs count only if they were tracked. One
    /// rebuild runs per event, however many entities changed.
    /// </summary>
    private void OnEntitiesChanged_(IEnumerable<IEntityInfo> updated, IEnumerable<DeviceGid> removed)
    {
      bool isDirty = false;
      foreach (var entity in updated)
      {
        if (ShouldAddEntity_(entity))
        {
          m_devices.Add(entity.Id);
          isDirty = true;
        }
      }

      foreach (var id in removed)
      {
        if (m_devices.Contains(id))
        {
          m_devices.Remove(id);
          isDirty = true;
        }
      }

      if (isDirty)
      {
        ResetImagePanels_();
      }
    }

    private bool ShouldAddEntity_(IEntityInfo entity)
    {
      return entity.EntityType == EntityInfoType.Camera;
    }

    /// <summary>
    /// Example: 5 cameras give ceil(sqrt 5) = 3, so every view panel gets a 3x3 grid. With 0
    /// cameras the layout stays null, so each panel keeps its layout but still loses its children.
    /// </summary>
    private void ResetImagePanels_()
    {
      var numRowsCols = (uint)System.Math.Ceiling(System.Math.Sqrt(m_devices.Count));
      Layout layout = null;
      if (numRowsCols > 0)
      {
        layout = new Layout(numRowsCols, numRowsCols);
      }

      var refObjects = new ClientRefObjects();
      foreach (var device in m_devices)
      {
        refObjects.objects.Add(new ClientRefObject(device));
      }

      var viewWindows = GuiManager.Instance.ViewWindows;
      foreach (var viewWindow in viewWindows)
      {
        // Pauses active object tracking while the window's panels are torn down and rebuilt; the
        // using block ends the pause even if a step throws.
        using (new ActiveObjectTrackerPause(viewWindow))
        {
          var viewPanels = viewWindow.ViewPanels;
          foreach (ViewPanel viewPanel in viewPanels)
          {
            // The list is built before any Close call, so the loop below does not enumerate
            // ChildPanels while panels close.
            var childPanels = viewPanel.ChildPanels.Where((IChildPanel childPanel) => { return !childPanel.IsEmpty; }).ToList();

            // Handlers come off the old panels before they close, so closed panels stop calling
            // back into this class.
            viewPanel.ClipPlaybackModeChanged -= OnClipPlaybackModeChanged_;

            var imagePanels = viewPanel.ImagePanels as List<ImagePanel.ImagePanel>;
            foreach (var imagePanel in imagePanels)
            {
              imagePanel.StreamStatusChanged -= OnStreamStatusChanged_;
            }

            foreach (var childPanel in childPanels)
            {
              childPanel.Close();
            }

            // The mode is set before ClipPlaybackModeChanged is reattached, so a change event
            // raised by this assignment does not reach OnClipPlaybackModeChanged_.
            viewPanel.ClipPlaybackMode = true;
            if (layout != null)
            {
              viewPanel.Layout = layout;
            }
            viewPanel.AddChildren(refObjects, null);

            // ImagePanels is read again after AddChildren so the new panels are the ones
            // subscribed and activated.
            imagePanels = viewPanel.ImagePanels as List<ImagePanel.ImagePanel>;
            viewPanel.ClipPlaybackModeChanged += OnClipPlaybackModeChanged_;
            foreach (var imagePanel in imagePanels)
            {
              imagePanel.StreamStatusChanged += OnStreamStatusChanged_;
              imagePanel.Active = true;
            }
          }
        }
      }
    }

    private void UpdateImagePanels_()
    {
      // Acts only on the main window's focused panel. A null panel returns before Stop, so ticks
      // repeat until a panel has focus.
      var viewPanel = m_mainViewWindow.FocusedViewPanel;
      if (viewPanel == null)
      {
        return;
      }

      var imagePanels = viewPanel.ImagePanels as List<ImagePanel.ImagePanel>;

      using (new ActiveObjectTrackerPause(m_mainViewWindow))
      {
        // All() is true for an empty list, so a panel with no image panels takes one of the two
        // no-data branches.
        bool noData = imagePanels.All(ip => !ip.HasData);
        if (noData && viewPanel.Playback.Paused && !viewPanel.Playback.IsScrubbing)
        {
          // show all cameras
          imagePanels.ForEach(ip => ip.Visibility = Visibility.Visible);

          UpdateLayout_();
          m_timer.Stop();
          return;
        }

        // Playing or scrubbing with no data yet leaves visibility and layout unchanged.
        if (noData && (!viewPanel.Playback.Paused || viewPanel.Playback.IsScrubbing))
        {
          m_timer.Stop();
          return;
        }

        // workflow clip view mode
        imagePanels.ForEach(ip => ip.Visibility = (viewPanel.ClipPlaybackMode && !ip.HasData) ? Visibility.Collapsed : Visibility.Visible);

        // Layout comes after visibility because UpdateLayout_ counts IsVisible panels; in clip
        // mode, panels without data are collapsed.
        UpdateLayout_();
        m_timer.Stop();
      }
    }

    /// <summary>
    /// Counts visible panels up to 64, then uses columns = ceil(sqrt n) and rows = ceil(n /
    /// columns). Example: 5 visible panels give 3 columns and ceil(5/3) = 2 rows, while 64 or more
    /// give 8x8. Max keeps both dimensions at least 1.
    /// </summary>
    private void UpdateLayout_()
    {
      var viewPanel = m_mainViewWindow.FocusedViewPanel;
      if (viewPanel == null)
      {
        return;
      }

      var visibleCount = System.Math.Min((viewPanel.ImagePanels as List<ImagePanel.ImagePanel>).Count(c => c.IsVisible), m_kMaxPanels);
      var numCols = System.Math.Ceiling(System.Math.Sqrt(visibleCount));
      var numRows = System.Math.Ceiling(visibleCount / numCols);
      Layout layout = new Layout(System.Math.Max((uint)numCols, 1u), System.Math.Max((uint)numRows, 1u));
      if (layout != null)
      {
        viewPanel.Layout = layout;
      }
    }

    /// <summary>
    /// This method only starts the timer, and the update waits for the next tick.
    /// </summary>
    private void OnStreamStatusChanged_(StreamStatus streamStatus)
    {
      if (GuiManager.Instance.HasCap(AppCaps_t.VAS))
      {
        m_timer.Start();
      }
    }

    /// <summary>
    /// Works on the focused panel, not necessarily the one that raised the event. When the mode
    /// turns on, stream handlers are reattached to the rebuilt panels; when it turns off, they stay
    /// removed.
    /// </summary>
    private void OnClipPlaybackModeChanged_(bool bClipPlaybackMode)
    {
      var viewPanel = m_mainViewWindow.FocusedViewPanel;
      if (viewPanel == null || !viewPanel.IsClipPlaybackAvailable)
        return;

      var imagePanels = viewPanel.ImagePanels as List<ImagePanel.ImagePanel>;
      foreach (var imagePanel in imagePanels)
      {
        imagePanel.StreamStatusChanged -= OnStreamStatusChanged_;
      }

      if (bClipPlaybackMode)
      {
        // Keeps the first panel per DeviceId. Example: panels A, A, B with tracked cameras A, B, C
        // keep A and B, close the second A and add C.
        var oldPanels = imagePanels.GroupBy(ip => ip.DeviceId).Select(ip => ip.First()).ToList();
        var toDeletePanels = imagePanels.Except(oldPanels).ToList();
        var transactionsToDelete = viewPanel.ChildPanels.OfType<TextTransact.TransactionView>().ToList();
        var devices = m_devices.Except(oldPanels.Select(s => s.DeviceId)).ToList();

        using (new ActiveObjectTrackerPause(viewPanel))
        {
          if (toDeletePanels.Count > 0)
          {
            toDeletePanels.ForEach(d => d.Close());
          }

          foreach (var tTran in transactionsToDelete)
          {
            tTran.Close();
          }
        }

        var refObjects = new ClientRefObjects();
        foreach(var device in devices)
        {
          refObjects.objects.Add(new ClientRefObject(device));
        }
        // AddDuplicates = false stops a device from getting a second panel.
        viewPanel.AddPanels(refObjects.objects, new AddPanelOptions { AddDuplicates = false });

        imagePanels = viewPanel.ImagePanels as List<ImagePanel.ImagePanel>;
        foreach (var imagePanel in imagePanels)
        {
          imagePanel.Active = true;
          imagePanel.StreamStatusChanged += OnStreamStatusChanged_;
        }
      }

      // Runs in both modes, so visibility and layout follow the new mode at once instead of after
      // a tick.
      UpdateImagePanels_();
    }

    private void OnFocusedPanelChanged_()
    {
      var viewPanel = m_mainViewWindow.FocusedViewPanel;
      if (viewPanel == null || !viewPanel.IsClipPlaybackAvailable)
        return;

      // Removing before adding leaves one subscription even when the same panel gains focus
      // repeatedly.
      viewPanel.ClipPlaybackModeChanged -= OnClipPlaybackModeChanged_;
      viewPanel.ClipPlaybackModeChanged += OnClipPlaybackModeChanged_;
    }

    private static readonly System.Windows.Rect k_defaultRoi = new System.Windows.Rect(0, 0, 1, 1);
    private DispatcherTimer m_timer;
    private IViewWindow m_mainViewWindow;
    private const int m_kTimerInterval = 150;
    private const int m_kMaxPanels = 64;
    /// <summary>
    /// A set, so each camera appears once, and panels are requested in DeviceGid order.
    /// </summary>
    private SortedSet<DeviceGid> m_devices = new SortedSet<DeviceGid>();
  }
}
