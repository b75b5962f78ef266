/*
 * A WPF user control shows a Telerik diagram with overview and preview panes, a minimap navigation
 * pane and a hover popup for grid rows. The first non-null DataContext is taken as an
 * IDiagramProvider, and the control subscribes to its focused-panel and show-grid events. Any
 * later DataContext change unsubscribes, clears the diagram's container cache and unregisters the
 * named elements. Pane visibility follows the provider's events, and docking changes write back
 * the provider's IsDiagramDocked flag. Hovering a row starts a storyboard that opens the popup
 * after half a second and then activates the row's item; leaving the row closes the popup and
 * deactivates the item.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using GuiClr.Controls;
using System.Windows.Media.Animation;
using Telerik.Windows;
using Telerik.Windows.Controls.Diagrams;
using Telerik.Windows.Controls.Diagrams.Extensions;
using Telerik.Windows.Controls.Docking;
using Telerik.Windows.Diagrams.Core;

namespace GuiClr.ViewWindow.FocusAttention.GridView
{
  public partial class FocusAttentionView : UserControl
  {
    /// <summary>
    /// Bound target for the details of whatever element is under the mouse; it defaults to null.
    /// </summary>
    public static readonly DependencyProperty HoverToolTipProperty =
        DependencyProperty.Register("HoverToolTip", typeof(object),
        typeof(FocusAttentionView), new PropertyMetadata(null));

    public object HoverToolTip {
      get { return GetValue(HoverToolTipProperty); }
      set { SetValue(HoverToolTipProperty, value); }
    }

    /// <summary>
    /// Returns Details only when the element's DataContext implements IDetailsText; a null element
    /// or any other DataContext gives null, which clears the hover text.
    /// </summary>
    protected static object GetTooltip_(FrameworkElement obj) {
      if (obj == null) {
        return null;
      }
      if (obj.DataContext is IDetailsText detailsText) {
        return detailsText.Details;
      }
      return null;
    }

    /// <summary>
    /// Stays null until the first non-null DataContext arrives, and is set back to null on
    /// teardown; handlers below return early or skip work while it is null.
    /// </summary>
    private IDiagramProvider m_diagramProvider;

    /// <summary>
    /// Its single discrete key frame sets Popup.IsOpen to true at 0.5 s, so the popup appears after
    /// a half-second hover instead of fading in gradually.
    /// </summary>
    private readonly BooleanAnimationUsingKeyFrames m_fadeInAnimation =
        new BooleanAnimationUsingKeyFrames();
    private readonly Storyboard m_fadeInStoryboard = new Storyboard();

    public FocusAttentionView() {
      InitializeComponent();

      // Wait for the window to finish rendering before starting to receive events
      Dispatcher?.BeginInvoke((Action)(() => ActiveWindow_ContentRendered()),
                              DispatcherPriority.ApplicationIdle);

      // The animation looks up EventPopUpControl by name, so this must run after
      // InitializeComponent has created that element.
      InitializePopUpAnimation_();
    }

    private void InitializePopUpAnimation_() {
      m_fadeInAnimation.KeyFrames.Add(
          new DiscreteBooleanKeyFrame(true, KeyTime.FromTimeSpan(
              TimeSpan.FromSeconds(0.5))));

      m_fadeInAnimation.Completed += FadeInAnimation_Completed_;

      Storyboard.SetTargetName(m_fadeInAnimation, EventPopUpControl.Name);
      Storyboard.SetTargetProperty(
          m_fadeInAnimation, new PropertyPath(Popup.IsOpenProperty));

      m_fadeInStoryboard.Children.Add(m_fadeInAnimation);
      // Both objects are frozen here, so key frames and targets cannot be changed after this
      // point.
      m_fadeInAnimation.Freeze();
      m_fadeInStoryboard.Freeze();
    }

    /// <summary>
    /// Runs only after the full half-second delay, so a quick pass over a row opens nothing and
    /// activates no item.
    /// </summary>
    private void FadeInAnimation_Completed_(object sender, EventArgs e) {
      if (EventPopUpControl.DataContext is IActiveChild activeChild) {
        activeChild.SetActive();
      }
    }

    private void ActiveWindow_ContentRendered() {
      LoadingNodesMessageArea.Visibility = Visibility.Collapsed;

      // Start receiving events
      m_diagramProvider?.StartReceivingEvents();

      m_diagram.BringIntoView(new Point(-30, -35), 1, true);
    }

    private void Diagram_DiagramLayoutComplete_(object sender, RoutedEventArgs e) {
      // The handler removes itself, so auto-fit runs only on the first completed layout after it
      // is attached.
      m_diagram.DiagramLayoutComplete -= Diagram_DiagramLayoutComplete_;
      m_diagram?.AutoFitAsync(new Thickness(0), false);
    }

    private void RadPaneGroup_DataContextChanged(object sender,
                                                 DependencyPropertyChangedEventArgs e) {
      // Only the first non-null DataContext is captured; a later change, to another provider or to
      // null, takes the teardown branch.
      if (DataContext != null && m_diagramProvider == null) {
        m_diagramProvider = DataContext as IDiagramProvider;

        m_diagramProvider.FocusedPanelChanged += FocusedPanelChanged_;
        m_diagramProvider.ShowGridChanged += ShowGridChanged_;
      } else if (m_diagramProvider != null) {
        m_diagramProvider.ShowGridChanged -= ShowGridChanged_;
        m_diagramProvider.FocusedPanelChanged -= FocusedPanelChanged_;

        m_diagram.DiagramLayoutComplete -= Diagram_DiagramLayoutComplete_;

        m_navigationPane.IsExpanded = false;
        ((GenericContainerGenerator<RadDiagramItem>)m_diagram.ContainerGenerator).ClearCache();

        // The provider is cleared before the names are unregistered, so handlers that check
        // m_diagramProvider do nothing from here on.
        m_diagramProvider = null;
        UnregisterName(nameof(m_navigationPane));
        UnregisterName(nameof(OverviewPane));
        UnregisterName(nameof(PreviewPane));
        UnregisterName(nameof(m_diagram));
        UnregisterName(nameof(LiveFeedGroup));
        UnregisterName(nameof(LiveFeedListView));
        UnregisterName(nameof(HoverStatusText));
      }
    }

    private void ShowGridChanged_() {
      // Brings the overview pane forward when the provider's grid setting changes, unless it is
      // already visible and active.
      if (OverviewPane.IsHidden || !OverviewPane.IsActive) {
        OverviewPane.IsHidden = false;
        OverviewPane.IsActive = true;
      }
    }

    private void FocusedPanelChanged_() {
      if (m_diagramProvider == null) {
        return;
      }

      // The preview shows only while a panel is focused. For example, focusing a panel while the
      // overview sits in the document host hides the overview, and clearing the focus shows it
      // again; a visible floating overview is left alone.
      PreviewPane.IsHidden = m_diagramProvider.FocusedPanel == null;
      PreviewPane.IsActive = !PreviewPane.IsHidden;

      if (OverviewPane.IsHidden || OverviewPane.IsInDocumentHost) {
        OverviewPane.IsHidden = !PreviewPane.IsHidden;
        OverviewPane.IsActive = !OverviewPane.IsHidden;
      }

      PreviewPane.PaneHeaderVisibility = Visibility.Collapsed;

      // Change Overview header color to white
      OverviewPane.HeaderForeground = Brushes.White;
    }

    private void RadDocking_PaneStateChange_(object sender, RadRoutedEventArgs e) {
      if (m_diagramProvider == null) {
        return;
      }

      // The docked flag is synced only while the overview is visible and active and its
      // document-host state differs from the flag.
      if (!OverviewPane.IsHidden && OverviewPane.IsActive &&
          m_diagramProvider.IsDiagramDocked != OverviewPane.IsInDocumentHost) {
        m_diagramProvider.IsDiagramDocked = OverviewPane.IsInDocumentHost;

        // Close and clear preview if diagram dock into document
        if (m_diagramProvider.IsDiagramDocked &&
            m_diagramProvider.FocusedPanel != null) {
          m_diagramProvider.ClearFocusedPanel();
        }
      }
    }

    // Show the details of the element directly under the mouse
    private void diagram_PreviewMouseMove(object sender, MouseEventArgs e) {
      // If the element under the mouse is not a FrameworkElement, the cast gives null and the
      // hover text is cleared.
      var o = Mouse.DirectlyOver as FrameworkElement;

      HoverToolTip = GetTooltip_(o);
    }

    private void Grid_MouseEnter(object sender, MouseEventArgs e) {
      if (sender is Grid grid) {
        // Stopping before Begin restarts the delay for the new row, and the popup is closed and
        // retargeted first so it never shows the previous row's data. Begin is controllable, which
        // lets Stop(this) halt it.
        m_fadeInStoryboard.Stop(this);
        EventPopUpControl.IsOpen = false;
        EventPopUpControl.DataContext = grid.DataContext;
        EventPopUpControl.PlacementTarget = grid;
        m_fadeInStoryboard.Begin(this, true);
        // A card highlights its device and shows its buttons while the mouse is over its row.
        (grid.DataContext as FocusAttentionCard)?.MouseEnterCommand.Execute(null);
      }
    }

    private void Grid_MouseLeave(object sender, MouseEventArgs e) {
      if (sender is Grid) {
        // Stopping here cancels a pending open, so Completed does not fire and activate an item
        // after the mouse has left.
        m_fadeInStoryboard.Stop(this);
        EventPopUpControl.IsOpen = false;
        if (EventPopUpControl.DataContext is IActiveChild activeChild) {
          activeChild.SetInactive();
        }
        ((sender as Grid).DataContext as FocusAttentionCard)?.MouseLeaveCommand.Execute(null);
      }
    }

    private void RadDocking_PreviewClose_(object sender, StateChangeEventArgs e) {
      if (m_diagramProvider != null) {
        // A floating overview counts as undocked; any other state counts as docked.
        m_diagramProvider.IsDiagramDocked = !OverviewPane.IsFloating;
      }

      // Show the minimap navigation pane if overview diagram is closed
      if (!m_navigationPane.IsExpanded && m_diagramProvider != null &&
          !m_diagramProvider.ShouldHideMiniMap) {
        m_navigationPane.IsExpanded = true;
      }
    }

    // Refresh the thumbnail when the whole window is properly loaded, to resolve the
    // situation when the thumbnail would still point to the canvas (0, 0)
    private void FocusAttentionUserControl_Loaded_(object sender, RoutedEventArgs e) {
      // The pane is collapsed first, and the thumbnail is refreshed only when a provider exists
      // and does not hide the minimap.
      m_navigationPane.IsExpanded = false;
      if (m_diagramProvider != null && !m_diagramProvider.ShouldHideMiniMap) {
        m_navigationPane.RefreshThumbnail();
      }
    }
  }
}
