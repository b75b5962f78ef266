using GuiClr.Containers;
using GuiClr.Utils;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace GuiClr.Behaviours
{
    /// <summary>
    /// A collection of attached properties to enable a clickable ListViewItem header to perform
    /// its respective sorting command, or automatically sort (opt-in).
    /// </summary>
    public class ListViewSortingBehaviours
    {
        /// <summary>
        /// A struct object that defines the sort property and the sort direction for
        /// a given ListView column. It acts as the parameter for the ICommand object.
        /// </summary>
        public class ListViewSortTuple
        {
            public object ColumnObject { get { return m_columnObject; } }
            public ListSortDirection SortDirection { get { return m_sortDirection; } }

            /// <summary>
            /// Parameterized constructor.
            /// </summary>
            /// <param name="columnObject">Represents the ListView Column Header Object</param>
            /// <param name="sortDirection">The sort direction to be applied for this column</param>
            public ListViewSortTuple(object columnObject, ListSortDirection sortDirection)
            {
                m_columnObject = columnObject;
                m_sortDirection = sortDirection;
            }

            /* ---- Private Variables -------------------------------------------------- */
            private object m_columnObject;
            private ListSortDirection m_sortDirection = mk_defaultSortDirection;
        };

        // The ICommand object used to execute the sorting.
        // It's manually implemented by the user. The parameter passed
        // can be cast to the ListViewSortTuple object.
        public static readonly DependencyProperty SortCommandProperty =
          DependencyProperty.RegisterAttached("SortCommand", typeof(ICommand),
          typeof(ListViewSortingBehaviours),
          new UIPropertyMetadata(null, (o, e) =>
          {
              // When this dependency property is assigned
              var item = o as FrameworkElement;
              // Only framework elements can carry the routed click handler; any other target is
              // ignored.
              if (item != null)
              {
                  // Check whether the old one is not null
                  // and the new one is null to remove the handler
                  if (e.OldValue != null && e.NewValue == null || GetAutoSort(item))
                  {
                      // Removing when AutoSort is already on stops the command path and the
                      // auto-sort path from both subscribing the same handler. RemoveHandler with
                      // no matching handler does nothing.
                      item.RemoveHandler(ButtonBase.ClickEvent, new RoutedEventHandler(OnColumnHeaderClick_));
                  }

                  // Check whether the old one is null and the new one is 
                  // not null, or AutoSort is on, to add the handler
                  if (GetAutoSort(item) || e.OldValue == null && e.NewValue != null)
                  {
                      // One handler on the list catches the click bubbling up from every column
                      // header, so headers need no handler of their own.
                      item.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(OnColumnHeaderClick_));
                  }
              }
          })
        );

        /// <summary>
        /// If a ListView sort command does not exist, enable auto sorting to automatically
        /// sort the collection view if it is bound to a collection.
        /// </summary>
        public static readonly DependencyProperty AutoSortProperty =
          DependencyProperty.RegisterAttached("AutoSort", typeof(bool),
          typeof(ListViewSortingBehaviours), new UIPropertyMetadata(false,
          (o, e) =>
          {
              var item = o as FrameworkElement;
              if (item != null)
              {
                  // While a command is set, the command callback owns the click handler, and
                  // AutoSort changes are ignored.
                  if (GetSortCommand(item) != null)
                  {
                      // Don't change any thing if there is a command handler
                      return;
                  }

                  // Only a real false/true transition adds or removes the handler, so setting the
                  // same value twice never subscribes it twice.
                  var oldValue = (bool)e.OldValue;
                  var newValue = (bool)e.NewValue;
                  if (oldValue && !newValue)
                  {
                      item.RemoveHandler(ButtonBase.ClickEvent,
                        new RoutedEventHandler(OnColumnHeaderClick_));
                  }
                  if (!oldValue && newValue)
                  {
                      item.AddHandler(ButtonBase.ClickEvent,
                        new RoutedEventHandler(OnColumnHeaderClick_));
                  }
              }
          }));

        /// <summary>
        /// Used to associate the GridViewColumn with its associated data.DataContext property.
        /// Automatic sorting only takes place for columns that specify a property name with this
        /// attached dependency property.
        /// </summary>
        public static readonly DependencyProperty PropertyNameProperty =
          DependencyProperty.RegisterAttached("PropertyName", typeof(string),
          typeof(ListViewSortingBehaviours), new UIPropertyMetadata(null));

        public static ICommand GetSortCommand(DependencyObject obj)
        {
            return (ICommand)obj.GetValue(SortCommandProperty);
        }

        public static void SetSortCommand(DependencyObject obj, ICommand value)
        {
            obj.SetValue(SortCommandProperty, value);
        }

        public static bool GetAutoSort(DependencyObject obj)
        {
            return (bool)obj.GetValue(AutoSortProperty);
        }

        public static void SetAutoSort(DependencyObject obj, bool value)
        {
            obj.SetValue(AutoSortProperty, value);
        }

        public static string GetPropertyName(DependencyObject obj)
        {
            return (string)obj.GetValue(PropertyNameProperty);
        }

        public static void SetPropertyName(DependencyObject obj, string value)
        {
            obj.SetValue(PropertyNameProperty, value);
        }

        /* ---- Private Methods ------------------------------------------------ */
        /// <summary>
        /// OnColumnHeaderClick_ is a raised event handler when any our header columns are clicked on. It looks at the
        /// registered sort property name, and then let's the developer informed of the sort command to be processed,
        /// and the direction of the sort.
        /// </summary>
        /// <param name="sender">The object that has raised our event.</param>
        /// <param name="e">The event arguments of this raised event.</param>
        private static void OnColumnHeaderClick_(Object sender, RoutedEventArgs e)
        {
            var columnHeaderSender = sender as DependencyObject;
            if (columnHeaderSender == null)
            {
                return;
            }

            var frameworkElement = sender as FrameworkElement;
            if (frameworkElement == null)
            {
                return;
            }

            var pColumnHeaderHit = e.OriginalSource as GridViewColumnHeader;
            if (pColumnHeaderHit != null)
            {
                //
                // Identify which GridViewColumnHeader has called this event
                //
                if (pColumnHeaderHit.Column != null)
                {
                    // The direction is kept per list, not per column. The first click on a list
                    // with no stored entry is assumed to read back as Ascending and so sorts
                    // Descending; after that each click flips the last direction, even when a
                    // different column is clicked.
                    ListSortDirection direction = ms_sortDirection[columnHeaderSender] == ListSortDirection.Ascending ?
                        ListSortDirection.Descending : ListSortDirection.Ascending;
                    // A column with no PropertyName can still raise the command, but it is never
                    // auto-sorted.
                    var propertyName = GetPropertyName(pColumnHeaderHit.Column);

                    // User setting the SortCommand externally? Invoke the sort handler
                    ICommand sortCommand = GetSortCommand(frameworkElement);
                    if (sortCommand != null)
                    {
                        // The command receives the column's Header object, not the PropertyName,
                        // so the command handler has to map the header to a sort key itself.
                        ListViewSortTuple args = new ListViewSortTuple(pColumnHeaderHit.Column.Header, direction);
                        if (sortCommand.CanExecute(args))
                        {
                            sortCommand.Execute(args);
                        }
                    }
                    else if (GetAutoSort(frameworkElement) && !string.IsNullOrEmpty(propertyName))
                    {
                        // Attempted automatic property sorting for a property name
                        //
                        // Find the ListView that hosts this column header
                        var listView = ControlOps.FindParent<ListView>(pColumnHeaderHit, p => true);
                        // Auto-sort works on listView.Items, the list's own collection view, so
                        // sorting reorders the view and leaves the bound source collection
                        // unchanged.
                        if (listView != null)
                        {
                            // ListView's ItemSource binding must be bound to a collection view for automatic sorting
                            ApplySort(listView.Items, propertyName, direction);
                        }
                    }
                    else
                    {
                        // When there is neither a command nor a usable auto-sort, the method
                        // returns before the header style or the stored direction are touched.
                        return;
                    }

                    //
                    // Modify the column header upon a call to this event. In this case, 
                    // we want to add the sort event via a property style, to reflect the ascending/descending 
                    // sorting of this event.
                    //
                    if (direction == ListSortDirection.Ascending)
                    {
                        // These style keys must resolve from the list's resources. FindResource
                        // throws if a key is missing.
                        pColumnHeaderHit.Style = frameworkElement.FindResource(
                            "SortableGridViewColumnHeaderAscendingStyle") as Style;
                    }
                    else
                    {
                        pColumnHeaderHit.Style = frameworkElement.FindResource(
                            "SortableGridViewColumnHeaderDescendingStyle") as Style;
                    }

                    //
                    // Remember the last header that was clicked on so we can restore its style
                    //
                    if (ms_lastHeaderClicked.ContainsKey(columnHeaderSender) &&
                        !ReferenceEquals(ms_lastHeaderClicked[columnHeaderSender], pColumnHeaderHit))
                    {
                        // Only the previously sorted header is reset to the plain style, so just
                        // one header shows a sort arrow at a time.
                        ms_lastHeaderClicked[columnHeaderSender].Style = (Style)frameworkElement.FindResource(
                            "GridViewColumnHeaderStyle");
                    }

                    // Both entries are written only after a sort request has gone out, so the next
                    // click toggles from this direction.
                    ms_lastHeaderClicked[columnHeaderSender] = pColumnHeaderHit;
                    ms_sortDirection[columnHeaderSender] = direction;
                }
            }
        }

        /// <summary>
        /// Applies a sort expression for the given property to the provided collection view,
        /// replacing any sort expressions that were set before.
        /// </summary>
        public static ListSortDirection ApplySort(ICollectionView view, string propertyName, ListSortDirection direction)
        {
            // Existing descriptions are always cleared first, so at most one sort key is active at
            // a time.
            if (view.SortDescriptions.Count > 0)
            {
                view.SortDescriptions.Clear();
            }

            // A null or empty name leaves the view with no sort descriptions, which removes
            // sorting.
            if (!string.IsNullOrEmpty(propertyName))
            {
                view.SortDescriptions.Add(new SortDescription(propertyName, direction));
            }

            // return it since other functions may need to reference processed data
            return direction;
        }

        /* ---- Private Variables & Constants ---------------------------------- */
        /// A dictionary of ListView objects that directly identify its sort direction.
        static WeakKeyDictionary<DependencyObject, ListSortDirection> ms_sortDirection =
            new WeakKeyDictionary<DependencyObject, ListSortDirection>();

        /// A dictionary of DependencyObject references that identify the last clicked column header.
        static WeakDictionary<DependencyObject, GridViewColumnHeader> ms_lastHeaderClicked =
            new WeakDictionary<DependencyObject, GridViewColumnHeader>();

        // Default value that all ListView objects get by default.
        static readonly ListSortDirection mk_defaultSortDirection = ListSortDirection.Ascending;
    };
};
