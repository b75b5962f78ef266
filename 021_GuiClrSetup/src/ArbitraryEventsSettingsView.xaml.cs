using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.Utils;
using GuiClr.WpfBase.Enums;
using System;
using System.Collections.Specialized;
using System.Windows.Controls;

namespace GuiClr.Setup
{
  public partial class ArbitraryEventsSettingsView : UserControl
  {
    public ArbitraryEventsSettingsView()
    {
      InitializeComponent();
      ((INotifyCollectionChanged)lbSubscribedEvents.Items).CollectionChanged += OnCollectionChanged_;

      GuiManager.Instance.DataTrackingFacade.RecordEvent(DataTrackingActions.ThirdPartyEventGeneralVIEW, DataTrackingCategories.Setup);
    }

    private void MotionEvent_Checked(object sender, System.Windows.RoutedEventArgs e)
    {
      GuiManager.Instance.DataTrackingFacade.RecordEvent(DataTrackingActions.ThirdPartyEventMotionSET, DataTrackingCategories.Setup);
    }

    private void RuleTrigger_Checked(object sender, System.Windows.RoutedEventArgs e)
    {
      GuiManager.Instance.DataTrackingFacade.RecordEvent(DataTrackingActions.ThirdPartyEventRuleTriggerSET, DataTrackingCategories.Setup);
    }

    /// <summary>
    /// When items are added to the collection, scroll to the bottom of the list.
    /// </summary>
    /// <param name="sender">The object raising the event</param>
    /// <param name="e">Informations about what changed the collection</param>
    private void OnCollectionChanged_(object sender, NotifyCollectionChangedEventArgs e)
    {
      if (e.Action != NotifyCollectionChangedAction.Add)
      {
        return;
      }

      if (lbSubscribedEvents.Items.IsEmpty)
      {
        // Ignore when adding to an empty collection
        return;
      }

      // Use Dispatcher so the scroll to bottom occurs AFTER rendering
      Dispatcher.BeginInvoke(new Action(delegate
      {
        // The callback dereferences the result without a null check, so it relies on the list box
        // template containing a ScrollViewer.
        var scrollViewer = ControlOps.FindChild<ScrollViewer>(lbSubscribedEvents, (ScrollViewer c) => { return true; });
        scrollViewer.ScrollToBottom();
      }), System.Windows.Threading.DispatcherPriority.Input);
    }
  }
}
