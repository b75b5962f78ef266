/*
 * Prepares a plate string for display by placing a left-to-right mark after every character, so
 * WPF keeps the characters in their given order. Null or blank text gives null, and conversion
 * back is not supported.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Data;

namespace GuiClr.Conv
{
  [ValueConversion(typeof(String), typeof(String))]
  public class LicensePlateStringConverter : SingletonConverter<LicensePlateStringConverter>, IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      var str = value as string;
      if (str == null || String.IsNullOrWhiteSpace(str))
      {
        return null;
      }
      char c = '\u200E'; // this is the LTR (left-to-right) formatting character in unicode; need this to keep determinisitc order from WPF.
      StringBuilder markedText = new StringBuilder();
      foreach(char k in str)
      {
        if(k != c)
        {
          markedText.Append(k);
          markedText.Append(c);
        }
      }
      return markedText.ToString();
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      return null;
    }
  }
}
