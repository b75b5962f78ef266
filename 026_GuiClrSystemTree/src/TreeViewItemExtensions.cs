/*
 * Extension methods walk the WPF visual tree upward to find an item's enclosing TreeViewItem and
 * count its nesting depth. A converter turns that depth into a left-margin indent.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace GuiClr.SystemTree
{
  public static class TreeViewItemExtensions
  {
    public static int GetDepth(this TreeViewItem item)
    {
      TreeViewItem parent;
      // The loop returns on its first pass, so it recurses once per enclosing item; a top-level
      // item returns 0.
      while ((parent = GetSelectedTreeViewItemParent(item)) != null)
        return GetDepth(parent) + 1;

      return 0;
    }

    public static TreeViewItem GetSelectedTreeViewItemParent(this TreeViewItem item)
    {
      var parent = VisualTreeHelper.GetParent(item);

      // Stopping at the TreeView makes the cast yield null for top-level items.
      while (parent != null && !(parent is TreeViewItem || parent is TreeView))
        parent = VisualTreeHelper.GetParent(parent);

      return parent as TreeViewItem;
    }
  }

  public class LeftMarginMultiplierConverter : IValueConverter
  {
    public double Length { get; set; }
    public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
    {
      var item = value as TreeViewItem;
      if (item == null) return new Thickness(0);

      // For example, a Length of 19 and a depth of 2 give a left margin of 38.
      return new Thickness(Length * item.GetDepth(), 0, 0, 0);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new System.NotImplementedException();
    }
  }
}
