/*
 * Turns an enum source into a bool for a control bound to one member, named by the converter
 * parameter, and back. Convert compares the numbers; ConvertBack needs EnumType set and writes the
 * member back only when the bool is true, leaving the source alone on false.
 */
using System;
using System.Windows.Data;

namespace GuiClr.Conv
{
  /// <summary>
  /// IValueConverter that yields true when the enum value equals the parameter.
  /// </summary>
  public class Enum2BoolConverter : SingletonConverter<Enum2BoolConverter>, IValueConverter
  {
    private Type m_type;
    public Type EnumType
    {
      get { return m_type; }
      set
      {
        if (!value.IsEnum) { throw new ArgumentException("Value must be an Enum"); }
        m_type = value;
      }
    }

    /// <summary>
    /// Only int- and long-backed enums are handled; other underlying types fail the unboxing cast.
    /// Example: source Mode.B = 1 with parameter "B" parses to 1, so the result is true.
    /// </summary>
    public virtual object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      long selectedBits;
      long enumValue;
      if (Enum.GetUnderlyingType(value.GetType()) == typeof(long))
      {
        selectedBits = (long)value;
        enumValue = (long)Enum.Parse(value.GetType(), parameter as string);
      }
      else
      {
        selectedBits = (int)value;
        enumValue = (int)Enum.Parse(value.GetType(), parameter as string);
      }
      if (selectedBits == enumValue)
      {
        return true;
      }
      else
      {
        return false;
      }
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      if (EnumType == null) { return null; }
      if (value is bool && !(bool)value) { return Binding.DoNothing; }
      return Enum.Parse(EnumType, parameter as string);
    }
  }
}
