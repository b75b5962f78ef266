/*
 * Inverse of the equality converter: the bool is true while the enum source is anything but the
 * member named by the parameter. ConvertBack writes that member back only when the bool turns
 * false, so a true value leaves the source untouched.
 */
using System;
using System.Windows.Data;

namespace GuiClr.Conv
{
  /// <summary>
  /// IValueConverter that yields true when the enum value differs from the parameter.
  /// </summary>
  public class Enum2NegBoolConverter : SingletonConverter<Enum2NegBoolConverter>, IValueConverter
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
    /// Enum.Parse must resolve the parameter in the source's own enum type. Example: source Mode.A
    /// = 0 with parameter "B" = 1 differ, giving true. Underlying types other than int and long
    /// fail the cast.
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
      if (selectedBits != enumValue)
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
      if(EnumType == null) { return null; }
      if (value is bool && (bool)value) { return Binding.DoNothing; }
      // On unchecking, the parameter's member becomes the new source value.
      return Enum.Parse(EnumType, parameter as string);
    }
  }
}
