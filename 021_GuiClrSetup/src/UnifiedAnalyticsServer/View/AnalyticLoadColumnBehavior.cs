/*
 * An attached-property behavior that trims a GridView's resource columns to match a bound list of
 * feature resources. When the list changes, columns headed by a ResourceType that is absent from
 * the list are removed, the remaining ones get the standard width, and columns with other headers
 * are left alone. If fewer than three resources are present, the last column is widened to cover
 * the space of the missing ones.
 */
using GuiClr.Setup.UnifiedAnalyticsServer.Helpers;
using GuiClr.Setup.UnifiedAnalyticsServer.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Setup.UnifiedAnalyticsServer.View
{
    /// <summary>
    /// Dynamic Analytic Load Column Behavior Class.
    /// </summary>
    public class AnalyticLoadColumnBehavior
    {
        public static readonly DependencyProperty DynamicColumnListProperty =
            DependencyProperty.RegisterAttached("DynamicColumnList", typeof(IList), typeof(AnalyticLoadColumnBehavior),
            new UIPropertyMetadata(null, DynamicColumnListChanged_));

        public static System.Collections.IList GetDynamicColumnList(DependencyObject obj)
        {
            return (System.Collections.IList)obj.GetValue(DynamicColumnListProperty);
        }

        /// <summary>
        /// This method assigns the correct ResourceTypes to the
        /// GridViewColumns for display on the Unified Analytics Loadbar.
        /// </summary>
        private static void DynamicColumnListChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            if (obj is GridView gridView)
            {
                // Values that are not a list of IUnifiedAnalyticsFeatureResource, including null,
                // leave the columns untouched even though the property is declared as any IList.
                if (args.NewValue is IList<IUnifiedAnalyticsFeatureResource> resourceList)
                {
                    // Iterates over a copy because columns are removed inside the loop. Removed
                    // columns are never added back here.
                    foreach (var column in gridView.Columns.ToList())
                    {
                        if (column.Header is ResourceType resourceType)
                        {
                            if (resourceList.FirstOrDefault(item => item.Name == resourceType) == null)
                            {                                
                                gridView.Columns.Remove(column);
                            }
                            else
                            {
                                column.Width = k_columnWidth;
                            }
                        }
                    }

                    if (resourceList.Any() && resourceList.Count < k_maximumColumnsInView)
                    {
                        // Example: with one resource the last column becomes 150 + 150 * (3 - 1) =
                        // 450, and with two it becomes 300. That last column need not be a
                        // resource column.
                        gridView.Columns[gridView.Columns.Count - 1].Width =
                            k_columnWidth + (k_columnWidth * (k_maximumColumnsInView - resourceList.Count));
                    }
                }
            }
        }

        /// <summary>
        /// Set Dynamic Column List
        /// </summary>
        public static void SetDynamicColumnList(DependencyObject obj, System.Collections.IList value)
        {
            obj.SetValue(DynamicColumnListProperty, value);
        }

        private const int k_maximumColumnsInView = 3;
        private const float k_columnWidth = 150.0f;
    }
}
