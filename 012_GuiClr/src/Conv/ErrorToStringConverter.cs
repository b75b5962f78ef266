/*
 * Looks up display text for an error value in a dictionary given at construction, falling back to
 * a fixed text. Unlike the sibling converters it has no shared Instance, so each use must
 * construct it with its mappings; conversion back is not supported.
 */
using EagleClr;
using System;
using System.Collections.Generic;
using System.Windows.Data;

namespace GuiClr.Conv
{
    [ValueConversion(typeof(Error), typeof(string))]
    public class ErrorToStringConverter : IValueConverter
    {
        public ErrorToStringConverter(Dictionary<Error, string> errorStringMappings, string unknownErrorString)
        {
            ErrorStringMappings = errorStringMappings ?? new Dictionary<Error, string>();
            UnknownErrorString = unknownErrorString ?? String.Empty;
        }

        public Dictionary<Error, string> ErrorStringMappings { get; private set; }
        public string UnknownErrorString { get; private set; }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Error e;
            // A non-Error value and an Error missing from the dictionary both yield
            // UnknownErrorString, which is empty when null was passed in.
            if ((value is Error) && ErrorStringMappings.TryGetValue(e = (Error)value, out string txt))
            {
                return txt;
            }
            return UnknownErrorString;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
