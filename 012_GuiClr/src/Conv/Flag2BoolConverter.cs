/*
 * Binds one flag of a flags enum to a bool, so several controls can share one enum source. Convert
 * tests the flag named by the parameter and remembers the source in m_value; ConvertBack starts
 * from that remembered value and sets or clears only that flag, so it relies on Convert having run
 * first. Because Instance is shared, m_value holds whichever source this instance converted last.
 */
using System;
using System.Windows.Data;

namespace GuiClr.Conv
{
  /// <summary>
  /// IValueConverter that yields true when the flag given as parameter is set.
  /// </summary>
  public class Flag2BoolConverter : SingletonConverter<Flag2BoolConverter>, IValueConverter
  {
    private Type m_type;
    // The source value last converted; ConvertBack sets or clears the flag in it.
    private object m_value;
    public Type EnumType
    {
      get { return m_type; }
      set
      {
        if (!value.IsEnum) { throw new ArgumentException("Value must be an Enum"); }
        m_type = value;
      }
    }

    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      if (value == null) { return Binding.DoNothing; }
      if (parameter == null) { return Binding.DoNothing; }
      m_value = value;

      long selectedBits;
      long enumValue;
      if (Enum.GetUnderlyingType(value.GetType()) == typeof(long))
      {
        selectedBits = (long)value;
        enumValue = (long)Enum.Parse(value.GetType(), parameter as string);
      }
      else if (Enum.GetUnderlyingType(value.GetType()) == typeof(ulong))
      {
        // A ulong-backed value cannot be unboxed as long, so it is tested in its own branch.
        ulong uselectedBits = (ulong)value;
        ulong uenumValue = (ulong)Enum.Parse(value.GetType(), parameter as string);
        if ((uselectedBits & uenumValue) > 0)
        {
          return true;
        }
        else
        {
          return false;
        }
      }
      else if (value.GetType() == null | parameter as string == null)
      {
        // Reached when the parameter is not a string; it is then taken as an enum value itself and
        // tested with HasFlag.
        return ((Enum)value).HasFlag((Enum)parameter);
      }
      else
      {
        selectedBits = (int)value;
        enumValue = (int)Enum.Parse(value.GetType(), parameter as string);
      }
      // Example: value 3 (Read = 1, Write = 2) with parameter "Write" gives 3 & 2 = 2 > 0, so
      // true; a member of 0 always gives false.
      if ((selectedBits & enumValue) > 0)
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
      if (EnumType == null) { return Binding.DoNothing; }
      if (value == null) { return Binding.DoNothing; }
      if (parameter == null) { return Binding.DoNothing; }
      // Checked sets the parameter's flag in the source value, unchecked clears it; the other
      // flags are kept.
      long flag = System.Convert.ToInt64(Enum.Parse(EnumType, parameter as string));
      long bits = m_value == null ? 0 : System.Convert.ToInt64(m_value);
      // Example: remembered value 1 with "Write" set to true gives 1 | 2 = 3; setting it to false
      // from 3 gives 3 & ~2 = 1.
      return Enum.ToObject(EnumType, (bool)value ? bits | flag : bits & ~flag);
    }
  }
}
