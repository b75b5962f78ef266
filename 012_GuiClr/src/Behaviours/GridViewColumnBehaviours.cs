/*
 * Attached properties that size the columns of a ListView's GridView, or of a TreeListView, to
 * whole-number percentages of the control's width. Turning on EnableColumnAutoSizing on the
 * control hooks SizeChanged, records each column against its control in a static map and sizes the
 * columns at once, or waits for Loaded if the control is not loaded yet. Each resize shares out
 * the available width by each column's WidthPercentage. The share of a hidden column goes to the
 * visible ones. Changing a linked column's Visibility looks its control up in the map and resizes
 * all of its columns.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GuiClr.Containers;
using GuiClr.Controls;
using GuiClr.Utils;
using GridViewColumn = System.Windows.Controls.GridViewColumn;



namespace GuiClr.Behaviours
{
    public class GridViewColumnBehaviours
    {
        /// <summary>
        /// Set on the ListView or TreeListView itself; the change callback ignores anything that is
        /// not a FrameworkElement.
        /// </summary>
        public static readonly DependencyProperty EnableColumnAutoSizingProperty =
               DependencyProperty.RegisterAttached(
                   "EnableColumnAutoSizing",
                    typeof(bool),
                    typeof(GridViewColumnBehaviours),
                    new UIPropertyMetadata(false, EnableColumnAutoSizingChanged_));

        public static bool GetEnableColumnAutoSizing(DependencyObject obj)
        {
            return (bool)obj.GetValue(EnableColumnAutoSizingProperty);
        }
        public static void SetEnableColumnAutoSizing(DependencyObject obj, bool value)
        {
            obj.SetValue(EnableColumnAutoSizingProperty, value);
        }

        /// <summary>
        /// Set on each GridViewColumn. Changing it starts no resize by itself; the new value takes
        /// effect at the next size or visibility change. The default of 0 gives the column width 0.
        /// </summary>
        public static readonly DependencyProperty WidthPercentageProperty =
              DependencyProperty.RegisterAttached(
                  "WidthPercentage",
                   typeof(int),
                   typeof(GridViewColumnBehaviours),
                   new UIPropertyMetadata(0));

        public static int GetWidthPercentage(DependencyObject obj)
        {
            return (int)obj.GetValue(WidthPercentageProperty);
        }

        public static void SetWidthPercentage(DependencyObject obj, int value)
        {
            obj.SetValue(WidthPercentageProperty, value);
        }

        /// <summary>
        /// Set on a GridViewColumn; only Visibility.Visible counts as shown, so both Hidden and
        /// Collapsed give the column width 0.
        /// </summary>
        public static readonly DependencyProperty VisibilityProperty =
              DependencyProperty.RegisterAttached(
                  "Visibility",
                   typeof(Visibility),
                   typeof(GridViewColumnBehaviours),
                   new UIPropertyMetadata(Visibility.Visible, OnVisibilityChanged_));

        public static Visibility GetVisibility(DependencyObject obj)
        {
            return (Visibility)obj.GetValue(VisibilityProperty);
        }

        public static void SetVisibility(DependencyObject obj, Visibility value)
        {
            obj.SetValue(VisibilityProperty, value);
        }

        /// <summary>
        /// Only columns already linked to an auto-sizing control cause a resize; an unlinked column
        /// waits for its control's next size change.
        /// </summary>
        private static void OnVisibilityChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            GridViewColumn gwColumn = obj as GridViewColumn;

            if (gwColumn == null)
            {
                return;
            }

            if (m_itemsControls.ContainsKey(gwColumn))
            {
                ResizeListViewColumns_(m_itemsControls[gwColumn]);
            }
        }
     
        /// <summary>
        /// Pixels taken off the available width before percentages are applied.
        /// </summary>
        private const double mk_widthBuffer = 7.0;
        /// <summary>
        /// Maps each linked column to the control that owns it, so a visibility change on the
        /// column can find which control to resize.
        /// </summary>
        private static WeakDictionary<GridViewColumn, FrameworkElement> m_itemsControls =
            new WeakDictionary<GridViewColumn, FrameworkElement>();

        private static void EnableColumnAutoSizingChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            FrameworkElement itemsControl = obj as FrameworkElement;

            if (itemsControl == null)
            {
                return;
            }

            // Sizing needs a laid-out control, so an unloaded one is deferred to its Loaded event.
            if ((bool)args.NewValue)
            {
                if (itemsControl.IsLoaded)
                {
                    EnableAutoSizing_(itemsControl);
                }
                else
                {
                    itemsControl.Loaded += OnListViewLoaded_;
                }
            }
            else
            {
                // Drops a pending Loaded subscription if the control never loaded; unhooking
                // SizeChanged and unlinking columns run in both cases.
                if (!itemsControl.IsLoaded)
                {
                    itemsControl.Loaded -= OnListViewLoaded_;
                }

                DisableAutoSizing_(itemsControl);
            }
        }

        private static void OnListViewLoaded_(object sender, RoutedEventArgs e)
        {
            FrameworkElement itemsControl = sender as FrameworkElement;

            if (itemsControl == null)
            {
                return;
            }

            EnableAutoSizing_(itemsControl);
            // Unsubscribing makes the Loaded handler run once per enable.
            itemsControl.Loaded -= OnListViewLoaded_;
        }

        private static void OnListViewSizeChanged_(object sender, SizeChangedEventArgs e)
        {
            FrameworkElement itemsControl = sender as FrameworkElement;

            if (itemsControl == null)
            {
                return;
            }

            if ((bool)itemsControl.GetValue(EnableColumnAutoSizingProperty))
            {
                // Forces layout first so ViewportWidth and ActualWidth reflect the new size before
                // widths are computed.
                itemsControl.UpdateLayout();
                ResizeListViewColumns_(itemsControl);
            }
        }

        private static void EnableAutoSizing_(FrameworkElement itemsControl)
        {
            itemsControl.SizeChanged += OnListViewSizeChanged_;
            LinkColumnsToItemsControl(itemsControl, true);
            ResizeListViewColumns_(itemsControl);
        }

        private static void DisableAutoSizing_(FrameworkElement itemsControl)
        {
            itemsControl.SizeChanged -= OnListViewSizeChanged_;
            LinkColumnsToItemsControl(itemsControl, false);
        }

        /// <summary>
        /// Other control types are ignored, as is a ListView whose View is not a GridView.
        /// </summary>
        private static void ResizeListViewColumns_(FrameworkElement itemsControl)
        {
            if (itemsControl is ListView || itemsControl is TreeListView)
            {
                GridViewColumnCollection columns = null;

                if (itemsControl is ListView)
                {
                    GridView gridView = (itemsControl as ListView).View as GridView;

                    if (gridView == null)
                    {
                        return;
                    }

                    columns = gridView.Columns;
                }
                else
                {
                    columns = (itemsControl as TreeListView).Columns;
                }
                
                // See if we can get a specific scrollviewer
                ScrollViewer scrollViewer = ControlOps.FindChild<ScrollViewer>(itemsControl, c => true);

                // The viewport width, where a ScrollViewer is found, leaves out the vertical
                // scrollbar. Example: a ViewportWidth of 507 becomes 500 after the buffer.
                double totalWidth = scrollViewer != null ? scrollViewer.ViewportWidth : itemsControl.ActualWidth;
                totalWidth -= mk_widthBuffer;

                var elementWidths = new System.Collections.Generic.Dictionary<GridViewColumn, double>();

                double residualSumWidth = 0;
                int zeroWidthCounter = 0;
                foreach (GridViewColumn column in columns)
                {
                    Visibility visibility = (Visibility)column.GetValue(VisibilityProperty);
                    int widthPercentage = (int)column.GetValue(WidthPercentageProperty);
                    // Floors to whole pixels; with 500 available, 33% gives Math.Floor(165.0) =
                    // 165.
                    double sizeRounded = Math.Floor(totalWidth * ((double)widthPercentage / 100.0));

                    // A column with no positive share, or one that is not visible, is marked 0.
                    // Its computed share is kept in residualSumWidth for spreading.
                    if (sizeRounded > 0 && visibility == Visibility.Visible)
                    {
                        elementWidths[column] = sizeRounded;
                    }
                    else
                    {
                        elementWidths[column] = 0;
                        residualSumWidth += sizeRounded;
                        zeroWidthCounter += 1;
                    }
                }

                // if we have 0 width columns redistribute the width evenly
                double spreadWidth = 0;
                if (zeroWidthCounter > 0)
                {
                    // Splits the residual evenly among the columns that kept a positive width.
                    // Example: 500 available, 50/30/20 with the third hidden gives 250 and 150, a
                    // residual of 100, and a spread of 100 / (3 − 1) = 50, so the final widths are
                    // 300 and 200.
                    spreadWidth = residualSumWidth / (elementWidths.Count - zeroWidthCounter);
                }
               
                foreach (GridViewColumn column in columns)
                {
                    if (elementWidths[column] > 0)
                    {
                        // Columns are assigned only after every share is known, because the spread
                        // depends on all of them.
                        column.Width = elementWidths[column] + spreadWidth;
                    }
                    else
                    {
                        column.Width = 0;
                    }
                }
            }
        }


        /// <summary>
        /// bAssign true records each current column against the control; false removes them. Only
        /// columns present at the time of the call are affected.
        /// </summary>
        private static void LinkColumnsToItemsControl(FrameworkElement itemsControl, bool bAssign)
        {
            if (itemsControl is ListView || itemsControl is TreeListView)
            {
                GridViewColumnCollection columns = null;

                if (itemsControl is ListView)
                {
                    GridView gridView = (itemsControl as ListView).View as GridView;
                    
                    if (gridView != null)
                    {
                        columns = gridView.Columns;
                    }
                }
                else
                {
                    columns = (itemsControl as TreeListView).Columns;
                }

                if (columns != null)
                {
                    foreach (GridViewColumn column in columns)
                    {
                        if (bAssign)
                        {
                            m_itemsControls[column] = itemsControl;
                        }
                        else
                        {
                            m_itemsControls.Remove(column);
                        }
                    }
                }
            }
        }
    }
}
