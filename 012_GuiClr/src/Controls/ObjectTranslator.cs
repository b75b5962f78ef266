using System;
using System.Globalization;
using System.Windows.Data;

namespace GuiClr.Controls
{
    /// <summary>
    /// A value filter that a view model hands its view (a group's rank, an export's encoder, a
    /// notification type): each value shown or entered goes through the view model's function,
    /// which gives the value to use in its place.
    /// </summary>
    public class ObjectTranslator : IValueConverter
    {
        private readonly Func<object, object> m_translate;

        public ObjectTranslator(Func<object, object> translate)
        {
            m_translate = translate;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return m_translate(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return m_translate(value);
        }
    }
}
