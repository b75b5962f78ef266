using System;
using System.Collections;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace GuiClr
{
    /// <summary>
    /// The actions an element offers on its selected item (a search result's commands), attached to
    /// the element that shows them.
    /// </summary>
    public static class ActionCommandCollection
    {
        public static readonly DependencyProperty ActionsProperty =
            DependencyProperty.RegisterAttached("Actions", typeof(IEnumerable), typeof(ActionCommandCollection), new PropertyMetadata(null));

        public static IEnumerable GetActions(DependencyObject obj)
        {
            return (IEnumerable)obj.GetValue(ActionsProperty);
        }

        public static void SetActions(DependencyObject obj, IEnumerable value)
        {
            obj.SetValue(ActionsProperty, value);
        }
    }

    /// <summary>
    /// The alarm search panel's actions for its results: the commands of the selected alarm (the
    /// first bound value), or none.
    /// </summary>
    public class AlarmPanelActionsConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return values != null && values.Length > 0 ? values[0] as IEnumerable : null;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
