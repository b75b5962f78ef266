/*
 * Converts between a uint logical id and its display text for WPF bindings, using uint.MaxValue as
 * the "no id" value, which shows as an empty string and is returned for unparseable text.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace GuiClr.Conv {
  public class LogicalIdConverter : SingletonConverter<LogicalIdConverter>, IValueConverter {
    public object Convert(object value, Type targetType, object parameter,
      CultureInfo culture)
    {        
      // Null or anything not a boxed uint falls back to the default, so it displays as empty.
      uint logicalId = value is uint? ?
        (value as uint?).GetValueOrDefault() : m_defaultLogicalId;
     
      if (logicalId == m_defaultLogicalId) {
        return string.Empty;
      }

      return logicalId.ToString();
    }

    ///////////////////////////////////////////////////////////////////////////

    public object ConvertBack(object value, Type targetType, object parameter,
      CultureInfo culture)
    {
      string stringId = value is string ?
        value as string : string.Empty;
      
      uint logicalId;
      
      // Empty, negative or out-of-range text fails here and maps back to uint.MaxValue.
      if (uint.TryParse(stringId, out logicalId)) {
        return logicalId;
      }
      
      return m_defaultLogicalId;
    }

    ///////////////////////////////////////////////////////////////////////////

    private uint m_defaultLogicalId = uint.MaxValue;
  }
}
