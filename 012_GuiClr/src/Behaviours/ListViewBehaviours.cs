/*
 * Adds opt-in behaviours to WPF ListView and ListBox controls through attached dependency
 * properties. Each property's change callback subscribes or unsubscribes shared static handlers on
 * the target control. Those handlers then do the work: track the hovered item, run a command on
 * double-click, keep a bound IList in step with the selection, resize columns, select all from a
 * header checkbox, flag which items are in view or visible, and scroll an index into view.
 * Per-control state lives in static weak-keyed dictionaries, so one handler method can serve every
 * control. Several behaviours can only find the ScrollViewer once the control has raised Loaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics.CodeAnalysis;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Threading;
using GuiClr.Containers;
using GuiClr.Controls;
using GuiClr.Utils;
using Telerik.Windows.Controls;
using System.Windows.Controls.Primitives;


namespace GuiClr.Behaviours
{
    /// <summary>
    /// All members are static, so every handler is shared by all controls that use a behaviour.
    /// Per-control data is kept only in the static dictionaries below, keyed by the control, its
    /// generator or its scroll viewer.
    /// </summary>
    public class ListViewBehaviours
    {
        // Expose TrackHighlightedItem attached DP
        public static bool GetTrackHighlightedItem(FrameworkElement elem) { return (bool)elem.GetValue(TrackHighlightedItemProperty); }
        public static void SetTrackHighlightedItem(FrameworkElement elem, bool value) { elem.SetValue(TrackHighlightedItemProperty, value); }

        /// <summary>
        /// Used as a per-control flag that the MouseMove handler is already attached. It defaults
        /// to false, and OnHighlightedItemChanged_ sets it after subscribing.
        /// </summary>
        public static readonly DependencyProperty TrackHighlightedItemProperty = DependencyProperty.RegisterAttached("TrackHighlightedItem",
            typeof(bool), typeof(ListViewBehaviours), new UIPropertyMetadata(false));


        // Expose HighlightedItem attached DP
        public static object GetHighlightedItem(FrameworkElement elem) { return elem.GetValue(HighlightedItemProperty); }
        public static void SetHighlightedItem(FrameworkElement elem, object value) { elem.SetValue(HighlightedItemProperty, value); }

        /// <summary>
        /// The default is a fresh object rather than null. Setting null from a binding therefore
        /// still differs from the default and raises the change callback that installs mouse
        /// tracking.
        /// </summary>
        public static readonly DependencyProperty HighlightedItemProperty = DependencyProperty.RegisterAttached(
            "HighlightedItem", typeof(object), typeof(ListViewBehaviours), new UIPropertyMetadata(new object(), OnHighlightedItemChanged_));
        /// <summary>
        /// Every change of HighlightedItem arrives here, including the ones OnMouseMove_ makes
        /// itself. The flag check means MouseMove is subscribed once per control, no matter how
        /// often the value changes. Any Control is hooked, but the handler only acts when the
        /// sender is a ListView.
        /// </summary>
        private static void OnHighlightedItemChanged_(DependencyObject depObj, DependencyPropertyChangedEventArgs e)
        {
            Control control = depObj as Control;
            if (control == null)
                return;

            if (!GetTrackHighlightedItem(control))
            {
                control.MouseMove += OnMouseMove_;
                SetTrackHighlightedItem(control, true);
            }
        }
        /// <summary>
        /// On each mouse move, scans the generated item containers in index order and publishes the
        /// data item of the first container reporting IsMouseOver. For example, with the pointer
        /// over the third row, HighlightedItem becomes Items[2]. When no container is under the
        /// mouse, the property is cleared to null.
        /// </summary>
        private static void OnMouseMove_(object sender, RoutedEventArgs e)
        {
            // Only events whose Source is the control the handler is attached to are processed;
            // others return at once.
            if (sender != e.Source)
                return;

            ListView myListView = sender as ListView;
            if (myListView == null)
                return;

            // Check the mouse position relative to each item being hovered over
            for (int i = 0; i < myListView.Items.Count; ++i)
            {
                // ContainerFromIndex returns null for items that have no generated container, such
                // as rows virtualized out of view, so those indices are skipped.
                var listViewItem = (ListViewItem)myListView.ItemContainerGenerator.ContainerFromIndex(i);
                if (listViewItem != null && listViewItem.IsMouseOver)
                {
                    SetHighlightedItem(myListView, myListView.Items[i]);
                    return;
                }
            }
            // Null is written only when a value is currently set, so moving over empty space does
            // not write the property on every mouse move.
            if (GetHighlightedItem(myListView) != null)
            {
                SetHighlightedItem(myListView, null);
            }
        }


        // Expose DoubleClickCommand attached DP
        public static Command GetItemDoubleClickCommand(FrameworkElement elem) { return (Command)elem.GetValue(ItemDoubleClickCommandProperty); }
        public static void SetItemDoubleClickCommand(FrameworkElement elem, Command value) { elem.SetValue(ItemDoubleClickCommandProperty, value); }

        /// <summary>
        /// The default is null, so no double-click handler exists until a command is assigned.
        /// </summary>
        public static readonly DependencyProperty ItemDoubleClickCommandProperty = DependencyProperty.RegisterAttached(
            "ItemDoubleClickCommand", typeof(Command), typeof(ListViewBehaviours), new UIPropertyMetadata(null, OnItemDoubleClickCommandChanged_));
        private static void OnItemDoubleClickCommandChanged_(DependencyObject depObj, DependencyPropertyChangedEventArgs e)
        {
            Control control = depObj as Control;
            if (control == null)
                return;

            if (e.NewValue != null)
            {
                // Any earlier subscription is removed first, so replacing the command keeps a
                // single subscription.
                control.MouseDoubleClick -= OnMouseDoubleClicked_;
                control.MouseDoubleClick += OnMouseDoubleClicked_;
            }
            else
            {
                // Clearing the command detaches the handler. Removing a handler that was never
                // attached has no effect.
                control.MouseDoubleClick -= OnMouseDoubleClicked_;
            }
        }
        /// <summary>
        /// Runs the command with a null parameter only when all of these hold: the click landed
        /// inside an item container, the event Source is the control itself, the ListView has a
        /// selected item, and CanExecute(null) returns true.
        /// </summary>
        private static void OnMouseDoubleClicked_(object sender, RoutedEventArgs e)
        {
            // Appears that this event still fires even if we don't double click on the row.
            // So only fire our own custom command if we click inside a ListViewItem.
            DependencyObject container = ItemsControl.ContainerFromElement(sender as ItemsControl, (DependencyObject)e.OriginalSource);
            // ContainerFromElement gives null when the clicked element is not inside an item
            // container, for example a scrollbar or empty space, and the click is dropped.
            if (container == null)
                return;

            if (sender != e.Source)
                return;

            ListView myListView = e.Source as ListView;
            if (myListView != null && myListView.SelectedItem != null)
            {
                // The command is read again from the list at click time, so the value currently
                // attached is the one that runs.
                Command command = GetItemDoubleClickCommand(myListView);
                if (command != null && command.CanExecute(null))
                    command.Execute(null);
            }
        }


        // Expose SelectedObjects attached DP
        public static IList GetSelectedObjects(FrameworkElement elem) { return (IList)elem.GetValue(SelectedObjectsProperty); }
        public static void SetSelectedObjects(FrameworkElement elem, IList value) { elem.SetValue(SelectedObjectsProperty, value); }

        /// <summary>
        /// Keeps a ListBox's SelectedItems and a caller-supplied IList in step in both directions.
        /// The three dictionaries below hold the bound list and the delegate instances, so the same
        /// delegates can be unsubscribed later.
        /// </summary>
        public static DependencyProperty SelectedObjectsProperty = DependencyProperty.RegisterAttached(
            "SelectedObjects", typeof(IList), typeof(ListViewBehaviours), new UIPropertyMetadata(null, OnSelectedObjectsChanged_));
        // Keep track of control's whose selected objects have changed
        private static WeakKeyDictionary<ListBox, IList> ms_selectedObjects = new WeakKeyDictionary<ListBox, IList>();
        // Keep track of change events attached to selected objects
        private static WeakKeyDictionary<ListBox, NotifyCollectionChangedEventHandler> ms_selectedObjectsCollections =
            new WeakKeyDictionary<ListBox, NotifyCollectionChangedEventHandler>();
        // Keep track of change events attached to the items in the list
        private static WeakDictionary<ListBox, NotifyCollectionChangedEventHandler> ms_itemsChangedEvents =
            new WeakDictionary<ListBox, NotifyCollectionChangedEventHandler>();
        /// <summary>
        /// Raised with true after a user selection change has been copied into a bound list, before
        /// SelectedItems is rebuilt from that list. The event is static, so subscribers hear about
        /// every ListBox that uses SelectedObjects.
        /// </summary>
        public static event BoolHandler SelectionChangesFinished;

        /// <summary>
        /// Only ListBox targets are handled. A null value unregisters the control. A non-null value
        /// registers the control once, attaches to the list's change notifications when it has
        /// them, copies the list into SelectedItems and stores the list as the one to keep in step.
        /// </summary>
        private static void OnSelectedObjectsChanged_(DependencyObject depObj, DependencyPropertyChangedEventArgs e)
        {
            var control = depObj as ListBox;
            var objList = e.NewValue as IList;
            var notify = e.NewValue as INotifyCollectionChanged;
            if (control == null)
                return;

            // The collection handler is moved off a replaced or cleared list.
            var oldNotify = e.OldValue as INotifyCollectionChanged;
            // The handler is detached from the previous list before anything is attached to a new
            // one, so a Reset on the old list no longer unselects this control.
            if (oldNotify != null && ms_selectedObjectsCollections.ContainsKey(control))
            {
                oldNotify.CollectionChanged -= ms_selectedObjectsCollections[control];
                ms_selectedObjectsCollections.Remove(control);
            }

            // Clientside unregister selected objects
            if (objList == null)
            {
                ((INotifyCollectionChanged)control.Items).CollectionChanged -= ms_itemsChangedEvents[control];
                ms_itemsChangedEvents.Remove(control);

                control.SelectionChanged -= OnSelectionChanged_;
                ms_selectedObjects.Remove(control);
            }
            // Clientside register selected objects
            else
            {
                // An entry in ms_selectedObjects marks the control as registered. The items and
                // SelectionChanged handlers are therefore added only on the first non-null value,
                // and binding a different list later does not subscribe them twice.
                if (!ms_selectedObjects.ContainsKey(control))
                {
                    // The lambda captures the control so the shared OnItemsChanged_ knows which
                    // bound list to prune. It is stored so the same delegate instance can be
                    // removed on unregister.
                    ms_itemsChangedEvents[control] = (items, args) => { OnItemsChanged_(items, args, control); };
                    ((INotifyCollectionChanged)control.Items).CollectionChanged += ms_itemsChangedEvents[control];

                    control.SelectionChanged += OnSelectionChanged_;
                }
                // The collection handler is attached only when the bound list raises change
                // notifications; a plain IList is still mirrored but Reset on it is not observed.
                if (!ms_selectedObjectsCollections.ContainsKey(control) && notify != null)
                {
                    // Stored per control so the same delegate instance can be detached when the
                    // list is replaced or cleared.
                    ms_selectedObjectsCollections[control] = (items, args) => { OnSelectedCollectionChanged_(items, args, control); };
                    notify.CollectionChanged += ms_selectedObjectsCollections[control];
                }

                // Update selected item count. This will fire a selection changed event
                control.SelectionChanged -= OnSelectionChanged_;
                control.SelectedItems.Clear();
                foreach (object item in objList)
                    control.SelectedItems.Add(item);
                control.SelectionChanged += OnSelectionChanged_;

                // Finally retain the selected item count
                ms_selectedObjects[control] = objList;
            }
        }
        // This is called when the number of items changes, NOT when the items themselves change property values
        private static void OnItemsChanged_(object sender, NotifyCollectionChangedEventArgs e, ListBox control)
        {
            // Only notifications raised by the control's ItemCollection are acted on.
            if (!(sender is ItemCollection))
                return;

            // Remove references to removed items from the selected items list
            if (!ms_selectedObjects.ContainsKey(control))
                return;

            // Items have been deleted but SelectedItems remains stale
            // Note that we listened to the Items event in the first place because it
            // was more reliable than listening for when Items has changed.
            if (e.OldItems != null)
            {
                // Each removed row is dropped from the bound list. For example, if a selected item
                // B is deleted from the items, B is also removed from the SelectedObjects list.
                foreach (var oldItem in e.OldItems)
                    ms_selectedObjects[control].Remove(oldItem);
            }
        }
        // This is called when items have been added or removed from the selected objects collection
        private static void OnSelectedCollectionChanged_(object sender, NotifyCollectionChangedEventArgs e, ListBox control)
        {
            // Only Reset changes the ListBox here. Add, Remove, Replace and Move on the bound list
            // leave the current selection unchanged; the list is copied back into SelectedItems on
            // the next SelectionChanged or when SelectedObjects is set again.
            if (!ms_selectedObjectsCollections.ContainsKey(control))
                return;

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    break;

                case NotifyCollectionChangedAction.Remove:
                    break;

                case NotifyCollectionChangedAction.Replace:
                    break;

                case NotifyCollectionChangedAction.Move:
                    break;

                case NotifyCollectionChangedAction.Reset:
                    // The handler is detached so that UnselectAll's own SelectionChanged event
                    // does not feed the deselections back into the list that was just reset.
                    control.SelectionChanged -= OnSelectionChanged_;
                    control.UnselectAll();
                    control.SelectionChanged += OnSelectionChanged_;
                    break;
            }
        }
        /// <summary>
        /// Merges the user's change into the bound list, then rebuilds SelectedItems from that list
        /// so both match. For example, with the list {A} and the user adding B, the list becomes
        /// {A, B}. SelectedItems is then cleared and refilled with A and B.
        /// </summary>
        private static void OnSelectionChanged_(object sender, SelectionChangedEventArgs e)
        {
            if (!(sender is ListBox))
                return;

            ListBox listBox = (ListBox)sender;
            if (!ms_selectedObjects.ContainsKey(listBox))
                return;

            IList selectedObjList = ms_selectedObjects[listBox];
            foreach (object selectedItemAdded in e.AddedItems)
            {
                // Both checks skip items that are not among the current rows and stop the same
                // item from being added twice.
                if (listBox.Items.Contains(selectedItemAdded) && !selectedObjList.Contains(selectedItemAdded))
                    selectedObjList.Add(selectedItemAdded);
            }

            foreach (object selectedItemRemoved in e.RemovedItems)
            {
                // An item is removed only if it is still a current row and is present in the list.
                if (listBox.Items.Contains(selectedItemRemoved) && selectedObjList.Contains(selectedItemRemoved))
                    selectedObjList.Remove(selectedItemRemoved);
            }

            if (SelectionChangesFinished != null)
            {
                SelectionChangesFinished(true);
            }

            // Update model in case we added/removed anything from the list
            listBox.SelectionChanged -= OnSelectionChanged_;
            listBox.SelectedItems.Clear();
            foreach (object item in selectedObjList)
                listBox.SelectedItems.Add(item);
            listBox.SelectionChanged += OnSelectionChanged_;
        }


        // Expose AutoUpdateColumnWidths attached DP
        public static bool GetAutoUpdateColumnWidths(FrameworkElement elem) { return (bool)elem.GetValue(AutoUpdateColumnWidthsProperty); }
        public static void SetAutoUpdateColumnWidths(FrameworkElement elem, bool value) { elem.SetValue(AutoUpdateColumnWidthsProperty, value); }

        public static readonly DependencyProperty AutoUpdateColumnWidthsProperty = DependencyProperty.RegisterAttached(
            "AutoUpdateColumnWidths", typeof(bool), typeof(ListViewBehaviours), new UIPropertyMetadata(false, OnAutoUpdateColumnWidthsPropertyChanged_));
        private static void OnAutoUpdateColumnWidthsPropertyChanged_(DependencyObject depObj, DependencyPropertyChangedEventArgs e)
        {
            var lv = depObj as ListView;
            if (lv != null)
            {
                // The type check skips values that are not bool, so the handler is neither added
                // nor removed for them.
                if (e.NewValue is bool)
                {
                    bool newValue = (bool)e.NewValue;
                    // The descriptor gives a change notification for ItemsSource on this
                    // particular ListView without needing a binding.
                    var itemsSourceDpDescriptor = DependencyPropertyDescriptor.FromProperty(ItemsControl.ItemsSourceProperty, typeof(ListView));
                    if (newValue)
                        itemsSourceDpDescriptor.AddValueChanged(lv, OnListViewItemsSourceValueChanged_);
                    else
                        itemsSourceDpDescriptor.RemoveValueChanged(lv, OnListViewItemsSourceValueChanged_);
                }
            }
        }
        /// <summary>
        /// Runs when ItemsSource is replaced. Only columns of type AutoResizingGridViewColumn are
        /// asked to recalculate their width; other columns, and views that are not a GridView, are
        /// left alone.
        /// </summary>
        private static void OnListViewItemsSourceValueChanged_(object sender, EventArgs e)
        {
            ListView listView = sender as ListView;
            if (listView != null)
            {
                GridView gridView = listView.View as GridView;
                if (gridView != null)
                {
                    foreach (var column in gridView.Columns.OfType<AutoResizingGridViewColumn>())
                        column.RecalculateWidth();
                }
            }
        }


        // Select All attached DP
        public static bool GetUseSelectAll(FrameworkElement elem) { return (bool)elem.GetValue(UseSelectAllProperty); }
        public static void SetUseSelectAll(FrameworkElement elem, bool value) { elem.SetValue(UseSelectAllProperty, value); }

        public static readonly DependencyProperty UseSelectAllProperty = DependencyProperty.RegisterAttached(
            "UseSelectAll", typeof(bool), typeof(ListViewBehaviours), new UIPropertyMetadata(false, OnUseSelectAllPropertyChanged_));
        private static void OnUseSelectAllPropertyChanged_(DependencyObject depObj, DependencyPropertyChangedEventArgs e)
        {
            var control = depObj as ListView;
            if (control == null)
                return;

            if ((bool)e.NewValue)
            {
                // ButtonBase.ClickEvent bubbles, so registering it on the ListView catches clicks
                // from any button-derived descendant, including CheckBoxes. RemoveHandler works
                // with a new delegate because delegates compare equal by method and target.
                control.AddHandler(System.Windows.Controls.Primitives.ButtonBase.ClickEvent, new RoutedEventHandler(OnColumnHeaderClicked_));
            }
            else
            {
                control.RemoveHandler(System.Windows.Controls.Primitives.ButtonBase.ClickEvent, new RoutedEventHandler(OnColumnHeaderClicked_));
            }
        }
        /// <summary>
        /// Acts only on clicks from a CheckBox inside a GridViewColumnHeader. A checked box selects
        /// every item. An unchecked or indeterminate (null) box unselects all, because
        /// GetValueOrDefault(false) treats null as false.
        /// </summary>
        private static void OnColumnHeaderClicked_(object sender, RoutedEventArgs e)
        {
            var header = e.OriginalSource as CheckBox;
            if (header == null)
                return;

            // Make sure that we really did click a column header
            var hdr = ControlOps.FindParent<GridViewColumnHeader>(header, c => true);
            // A CheckBox inside an item row also raises Click. It has no GridViewColumnHeader
            // ancestor, so it is rejected here and does not change the whole selection.
            if (hdr == null)
                return;

            var control = e.Source as ListView;
            if (control == null)
                return;

            // Bulk select/deselect based on check/uncheck
            if (header.IsChecked.GetValueOrDefault(false))
                control.SelectAll();
            else
                control.UnselectAll();
        }


        // BindinglessIsInView attached DP
        public static bool GetBindinglessIsInView(FrameworkElement frameworkElement) { return (bool)frameworkElement.GetValue(BindinglessIsInViewProperty); }
        public static void SetBindinglessIsInView(FrameworkElement frameworkElement, bool value) { frameworkElement.SetValue(BindinglessIsInViewProperty, value); }

        /// <summary>
        /// Tells each row's data object, when it implements IIsInView, whether it currently has a
        /// ListViewItem. Changes in items, size and scrolling are merged into one update that runs
        /// when the dispatcher is idle.
        /// </summary>
        public static readonly DependencyProperty BindinglessIsInViewProperty = DependencyProperty.RegisterAttached(
            "BindinglessIsInView", typeof(bool), typeof(ListViewBehaviours), new UIPropertyMetadata(false, BindinglessIsInViewPropertyChanged_));

        /// <summary>
        /// Reverse lookup from a generator to its ListView, because ItemsChanged reports only the
        /// generator as sender.
        /// </summary>
        private static readonly WeakKeyDictionary<ItemContainerGenerator, ListView> ms_isInViewItemContainerGeneratorHosts =
            new WeakKeyDictionary<ItemContainerGenerator, ListView>();
        /// <summary>
        /// Reverse lookup from a scroll viewer to its ListView, filled when the ListView raises
        /// Loaded.
        /// </summary>
        private static readonly WeakKeyDictionary<ScrollViewer, ListView> ms_isInViewScrollViewerHosts =
            new WeakKeyDictionary<ScrollViewer, ListView>();
        /// <summary>
        /// True while an update is queued but has not run yet; extra triggers during that time are
        /// dropped.
        /// </summary>
        private static readonly WeakKeyDictionary<ListView, bool> ms_isInViewDirty =
            new WeakKeyDictionary<ListView, bool>();
        /// <summary>
        /// The IIsInView objects found on the last update, used to work out which objects entered
        /// or left the view.
        /// </summary>
        private static readonly WeakKeyDictionary<ListView, List<IIsInView>> ms_isInView =
            new WeakKeyDictionary<ListView, List<IIsInView>>();

        /// <summary>
        /// Enabling hooks three triggers: Loaded, which finds the scroll viewer, SizeChanged, and
        /// the generator's ItemsChanged. Disabling removes those hooks and the generator lookup
        /// entry.
        /// </summary>
        private static void BindinglessIsInViewPropertyChanged_(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var listView = dependencyObject as ListView;
            if (listView == null)
                return;

            if ((bool)dependencyPropertyChangedEventArgs.NewValue)
            {
                listView.Loaded += BindinglessIsInViewListViewLoaded_;

                listView.SizeChanged += BindinglessIsInViewSizeChanged_;

                listView.ItemContainerGenerator.ItemsChanged += BindinglessIsInViewItemsChanged_;
                ms_isInViewItemContainerGeneratorHosts[listView.ItemContainerGenerator] = listView;
            }
            else
            {
                listView.Loaded -= BindinglessIsInViewListViewLoaded_;

                listView.SizeChanged -= BindinglessIsInViewSizeChanged_;

                listView.ItemContainerGenerator.ItemsChanged -= BindinglessIsInViewItemsChanged_;
                ms_isInViewItemContainerGeneratorHosts.Remove(listView.ItemContainerGenerator);
            }
        }

        private static void BindinglessIsInViewListViewLoaded_(object sender, RoutedEventArgs routedEventArgs)
        {
            var listView = sender as ListView;
            if (listView == null)
                return;

            // The ScrollViewer comes from the control template, so it is searched for on Loaded
            // rather than when the property is set.
            var scrollViewer = ControlOps.FindChild<ScrollViewer>(listView);
            if (scrollViewer == null)
                return;

            scrollViewer.ScrollChanged += BindinglessIsInViewScrollChanged_;
            ms_isInViewScrollViewerHosts[scrollViewer] = listView;
        }

        private static void BindinglessIsInViewItemsChanged_(object sender, ItemsChangedEventArgs itemsChangedEventArgs)
        {
            var generator = sender as ItemContainerGenerator;
            if (generator == null)
                return;

            // While status is NotStarted no containers exist yet, so there is nothing to update.
            if (generator.Status == GeneratorStatus.NotStarted)
                return;

            // Every generator that reaches this handler should have been registered when the
            // property was enabled; one without an entry throws.
            if (!ms_isInViewItemContainerGeneratorHosts.ContainsKey(generator))
                throw new InvalidOperationException("Something has gone seriously wrong");

            var listView = ms_isInViewItemContainerGeneratorHosts[generator];
            QueueUpUpdateIsInView_(listView);
        }

        private static void BindinglessIsInViewScrollChanged_(object sender, ScrollChangedEventArgs scrollChangedEventArgs)
        {
            // Scroll events whose vertical and horizontal offsets both moved by at most 0.001 are
            // ignored, such as events raised only for extent or viewport changes.
            if (Math.Abs(scrollChangedEventArgs.VerticalChange - 0) <= 0.001 &&
                Math.Abs(scrollChangedEventArgs.HorizontalChange - 0) <= 0.001)
                return;

            var scrollViewer = sender as ScrollViewer;
            if (scrollViewer == null)
                return;

            if (!ms_isInViewScrollViewerHosts.ContainsKey(scrollViewer))
                throw new InvalidOperationException("Something has gone seriously wrong");

            var listView = ms_isInViewScrollViewerHosts[scrollViewer];
            QueueUpUpdateIsInView_(listView);
        }

        private static void BindinglessIsInViewSizeChanged_(object sender, SizeChangedEventArgs sizeChangedEventArgs)
        {
            var listView = sender as ListView;
            if (listView == null)
                return;

            QueueUpUpdateIsInView_(listView);
        }

        /// <summary>
        /// Coalesces updates. The first trigger sets the dirty flag and posts one UpdateIsInView_
        /// call at ApplicationIdle priority. Later triggers return early until that call clears the
        /// flag, so twenty ScrollChanged events during one drag produce a single update.
        /// </summary>
        private static void QueueUpUpdateIsInView_(ListView listView)
        {
            if (ms_isInViewDirty[listView])
                return;
            ms_isInViewDirty[listView] = true;

            listView.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new Action(() => UpdateIsInView_(listView)));
        }

        /// <summary>
        /// Collects the IIsInView data contexts of the ListViewItems found under the list and
        /// compares them with the previous snapshot. For example, with the previous set {A, B, C}
        /// and the current set {B, C, D}, D gets true, A gets false, and B and C are not touched.
        /// </summary>
        private static void UpdateIsInView_(ListView listView)
        {
            // The order in which these States are set doesn't matter because the set action is idempotent
            var listViewItems = listView.FindAllChildren<ListViewItem>(null);
            // Rows whose DataContext does not implement IIsInView are skipped.
            var isInView = listViewItems.Select(child => child.DataContext).OfType<IIsInView>().ToList();

            // Initialise if appropriate
            if (ms_isInView[listView] == null)
            {
                foreach (var child in isInView)
                    child.SetIsInView(true);
            }
            // Otherwise
            else
            {
                // Except uses the objects' default equality and returns distinct elements, so an
                // object reached through two containers is notified once.
                var viewNow = isInView.Except(ms_isInView[listView]);
                foreach (var child in viewNow)
                    child.SetIsInView(true);

                var viewNotNow = ms_isInView[listView].Except(isInView);
                foreach (var child in viewNotNow)
                    child.SetIsInView(false);
            }
            // Storing the snapshot and clearing the flag lets the next trigger queue a new update.
            ms_isInView[listView] = isInView;
            ms_isInViewDirty[listView] = false;
        }


        // TrackImage attached DP
        public static bool GetTrackImageViewState(FrameworkElement elem) { return (bool)elem.GetValue(TrackImageViewStateProperty); }
        public static void SetTrackImageViewState(FrameworkElement elem, bool value) { elem.SetValue(TrackImageViewStateProperty, value); }

        /// <summary>
        /// When enabled, VirtualizingImage elements in a ListView get their IsInView set from their
        /// actual visibility inside the scroll viewer whenever the view scrolls.
        /// </summary>
        public static readonly DependencyProperty TrackImageViewStateProperty = DependencyProperty.RegisterAttached(
            "TrackImageViewState", typeof(bool), typeof(ListViewBehaviours), new UIPropertyMetadata(false, TrackImageViewStatePropertyChanged_));
        private static void TrackImageViewStatePropertyChanged_(DependencyObject d, DependencyPropertyChangedEventArgs args)
        {
            ListView listView = d as ListView;
            if (listView == null)
                return;

            if ((bool)args.NewValue)
            {
                listView.Loaded += OnListViewLoaded_;
            }
            else
            {
                listView.Loaded -= OnListViewLoaded_;
            }
        }
        /// <summary>
        /// The ScrollViewer comes from the template, so the scroll handler is attached on Loaded.
        /// </summary>
        private static void OnListViewLoaded_(object sender, RoutedEventArgs e)
        {
            ListView listView = sender as ListView;
            if (listView == null)
                return;

            ScrollViewer scrollViewer = ControlOps.FindChild<ScrollViewer>(listView);
            if (scrollViewer != null)
            {
                scrollViewer.ScrollChanged += OnScrollViewerScrollChanged_;
            }
        }
        // Monitor the scrolling of the main virtualizing panel, and take action on images accordingly
        private static void OnScrollViewerScrollChanged_(object sender, ScrollChangedEventArgs e)
        {
            // A change counts only when an offset moved by more than 0.001. Events where neither
            // offset moved, such as extent-only changes, are skipped.
            bool verticalChange = Math.Abs(e.VerticalChange - 0) > 0.001;
            bool horizontalChange = Math.Abs(e.HorizontalChange - 0) > 0.001;
            if (!verticalChange && !horizontalChange)
                return;

            var scrollViewer = sender as ScrollViewer;
            if (scrollViewer == null)
                return;

            // A VirtualizingStackPanel is searched for first; the wrap panel is tried only when no
            // stack panel is found.
            VirtualizingStackPanel stackPanel = ControlOps.FindChild<VirtualizingStackPanel>(scrollViewer);
            if (stackPanel != null)
            {
                UpdateImageVisability_(stackPanel.FindAllChildren<VirtualizingImage>(c => true).ToList(), scrollViewer);
                return;
            }

            VirtualizingWrapPanel wrapPanel = ControlOps.FindChild<VirtualizingWrapPanel>(scrollViewer);
            if (wrapPanel != null)
            {
                UpdateImageVisability_(wrapPanel.FindAllChildren<VirtualizingImage>(c => true).ToList(), scrollViewer);
                return;
            }
        }
        /// <summary>
        /// Each element of children is cast to VirtualizingImage during iteration, and its IsInView
        /// is set from IsElementVisible against the scroll viewer.
        /// </summary>
        private static void UpdateImageVisability_(ICollection children, ScrollViewer scrollViewer)
        {
            foreach (VirtualizingImage child in children)
                child.IsInView = child.IsElementVisible(scrollViewer);
        }


        // ScrollIndexIntoView attached DP
        public static int GetScrollIndexIntoView(FrameworkElement elem) { return (int)elem.GetValue(ScrollScrollIndexViewProperty); }
        public static void SetScrollIndexIntoView(FrameworkElement elem, int value) { elem.SetValue(ScrollScrollIndexViewProperty, value); }

        /// <summary>
        /// The default -1 means no index. The callback runs only when the value changes, so setting
        /// the same index twice in a row scrolls only once.
        /// </summary>
        public static readonly DependencyProperty ScrollScrollIndexViewProperty = DependencyProperty.RegisterAttached(
            "ScrollIndexIntoView", typeof(int), typeof(ListViewBehaviours), new UIPropertyMetadata(-1, ScrollIndexIntoViewPropertyChanged_));
        private static void ScrollIndexIntoViewPropertyChanged_(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ListView listView = d as ListView;
            if (listView == null)
                return;

            int index = (int)e.NewValue;
            // Out-of-range values are ignored. With 5 items, 0 to 4 scroll, while -1 or 5 do
            // nothing.
            if (index < 0 || index > listView.Items.Count - 1)
                return;

            listView.ScrollIntoView(listView.Items[index]);
        }


        // TrackImagePanel attached DP
        public static bool GetTrackImagePanelState(FrameworkElement elem) { return (bool)elem.GetValue(TrackImagePanelStateProperty); }
        public static void SetTrackImagePanelState(FrameworkElement elem, bool value) { elem.SetValue(TrackImagePanelStateProperty, value); }

        /// <summary>
        /// When enabled, ListViewItems whose Content implements IActiveChild are switched between
        /// active and inactive as they scroll in and out of view, and on item or size changes.
        /// </summary>
        public static readonly DependencyProperty TrackImagePanelStateProperty = DependencyProperty.RegisterAttached(
            "TrackImagePanelState", typeof(bool), typeof(ListViewBehaviours), new UIPropertyMetadata(false, TrackImageViewPanelPropertyChanged_));
        private static void TrackImageViewPanelPropertyChanged_(DependencyObject d, DependencyPropertyChangedEventArgs args)
        {
            ListView listView = d as ListView;
            if (listView == null)
                return;

            if ((bool)args.NewValue)
            {
                listView.Loaded += OnListViewWithImagePanelsLoaded_;
            }
            else
            {
                listView.Loaded -= OnListViewWithImagePanelsLoaded_;
            }
        }
        /// <summary>
        /// On Loaded, the scroll viewer is found and three triggers are wired to
        /// ChangeActiveStatus_: changes to the item collection, scrolling and size changes. The
        /// collection lambda captures the scroll viewer it must inspect.
        /// </summary>
        private static void OnListViewWithImagePanelsLoaded_(object sender, RoutedEventArgs e)
        {
            ListView listView = sender as ListView;
            if (listView == null)
                return;

            ScrollViewer scrollViewer = ControlOps.FindChild<ScrollViewer>(listView);
            if (scrollViewer != null)
            {
                ((INotifyCollectionChanged)listView.Items).CollectionChanged += (s,ev) => {ListView_CollectionChanged_(scrollViewer, s, ev);};
                scrollViewer.ScrollChanged += OnScrollViewerWithPanelsScrollChanged_;
                scrollViewer.SizeChanged += OnSizeScrollChanged_;
            }
        }
        /// <summary>
        /// A change in the scroll viewer's size changes which rows fit in the viewport, so the
        /// active states are recomputed.
        /// </summary>
        private static void OnSizeScrollChanged_(object sender, SizeChangedEventArgs e)
        {
            ScrollViewer scrollViewer = sender as ScrollViewer;
            if (scrollViewer == null)
                return;

            ChangeActiveStatus_(scrollViewer);
        }
        private static void ListView_CollectionChanged_(ScrollViewer container, object sender, NotifyCollectionChangedEventArgs e)
        {
            // IF the items collection changes, recalc which items are active and which are not
            if (container == null)
                return;

            ChangeActiveStatus_(container);
        }
        /// <summary>
        /// Uses the same 0.001 threshold as the image handler, so events where neither offset moved
        /// do not recompute the active states.
        /// </summary>
        private static void OnScrollViewerWithPanelsScrollChanged_(object sender, ScrollChangedEventArgs e)
        {
            bool verticalChange = Math.Abs(e.VerticalChange - 0) > 0.001;
            bool horizontalChange = Math.Abs(e.HorizontalChange - 0) > 0.001;
            if (!verticalChange && !horizontalChange)
                return;

            var scrollViewer = sender as ScrollViewer;
            if (scrollViewer == null)
                return;

            ChangeActiveStatus_(scrollViewer);
        }
        /// <summary>
        /// Looks only at ListViewItem children of the VirtualizingStackPanel found under the scroll
        /// viewer; when none is found nothing happens. Each item whose Content implements
        /// IActiveChild is made active if visible in the scroll viewer and inactive otherwise.
        /// </summary>
        private static void ChangeActiveStatus_(ScrollViewer scrollViewer)
        {
            VirtualizingStackPanel stackPanel = ControlOps.FindChild<VirtualizingStackPanel>(scrollViewer);
            if (stackPanel != null)
            {
                foreach (ListViewItem listViewItem in stackPanel.Children.OfType<ListViewItem>())
                {
                    var activeChild = listViewItem.Content as IActiveChild;
                    if (activeChild != null)
                    {
                        if (listViewItem.IsElementVisible(scrollViewer))
                            activeChild.SetActive();
                        else
                            activeChild.SetInactive();
                    }
                }
            }
        }
    }
}
