using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using System.Windows.Media;
using EagleClr;
using GuiClr.Res;


namespace GuiClr.Conv
{
  #region class SeverityConverter

  ///<summary>
  /// IValueConverter convert the Eagle Clr Error Severity to a severity icon
  ///</summary>
  [ValueConversion(typeof(Severity), typeof(ImageSource))]
  public class SeverityConverter : SingletonConverter<SeverityConverter>, IValueConverter
  {

    /// mapping to map back to the original severities to see whether this should be used
    public static IEnumerable<Severity> UserFacingToEagleSeverities(IEnumerable<Severity> severities)
    {
      // Message and Warning map one to one; Error also brings in Fatal, because Convert gives both
      // the same error icon.
      List<Severity> retList = new List<Severity>();

      if (severities.Contains(Severity.Message))
      {
        retList.Add(Severity.Message);
      }
      if (severities.Contains(Severity.Warning))
      {
        retList.Add(Severity.Warning);
      }
      if (severities.Contains(Severity.Error))
      {
        retList.Add(Severity.Error);
        retList.Add(Severity.Fatal);
      }
      // An empty input gives an empty list. Severities outside these three are dropped, and the
      // output order is always Message, Warning, Error, Fatal.
      return retList;
    }

    /// <summary>
    /// Converts from severity to icon
    /// </summary>
    /// <param name="value">the severity to be converted</param>
    /// <param name="targetType"></param>
    /// <param name="parameter">optional</param>
    /// <param name="culture"></param>
    /// <returns></returns>
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      // A null or non-Severity value, or a Severity not matched below, yields null, so no icon is
      // shown.
      if (value is Severity)
      {
        Severity severity = (Severity)value;
        if (severity == Severity.Message)
        { return m_infoImage; }
        if (severity == Severity.Warning)
        { return m_warningImage; }
        if (severity == Severity.Error || severity == Severity.Fatal)
        { return m_errorImage; }
      }

      return null;
    }

    /// <summary>
    /// Converting back is not supported.
    /// </summary>
    /// <param name="value">the icon</param>
    /// <param name="targetType"></param>
    /// <param name="parameter">optional</param>
    /// <param name="culture"></param>
    /// <returns></returns>
    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      return null;
    }

    /// <summary>
    /// The images are loaded once, when the class is first used, and the same instances are shared
    /// by every binding.
    /// </summary>
    private static ImageSource m_infoImage = ResourceLoader.GetCustomizableImageSource("Info");
    private static ImageSource m_warningImage = ResourceLoader.GetCustomizableImageSource("Warning");
    private static ImageSource m_errorImage = ResourceLoader.GetCustomizableImageSource("Error");
  }


  #endregion
}
