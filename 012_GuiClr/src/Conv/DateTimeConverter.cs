/*
 * Formats a bound DateTime as text by calling the DateTimeFormatter method whose name matches a
 * DateTimeConversion value. Convert takes that value from the parameter, either as the enum itself
 * or as its name, and falls back to DayAndTime when the name does not parse. DateTimeToString_
 * then finds the method by reflection, moves the date to local time and invokes it. Non-DateTime
 * values give null, and converting back returns null.
 */
namespace GuiClr.Conv
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using System.Reflection;

    using EagleClr;
    using GuiClr.Base.Helpers;

    [ValueConversion(typeof(DateTime), typeof(String))]
    public class DateTimeConverter : SingletonConverter<DateTimeConverter>, IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            // Use DayAndTime as the default in the case where the enum string is an invalid value.
            DateTimeConversion dateTimeConversion = DateTimeConversion.DayAndTime;

            if (parameter is string)
            {
                try
                {
                    dateTimeConversion = (DateTimeConversion)Enum.Parse(typeof(DateTimeConversion), parameter as string);
                }
                catch (Exception)
                {
                    //We can get here if the enum string parameter is an invalid value. Continue with the default 
                    //conversion as intended.
                }
            }
            else if (parameter is DateTimeConversion)
            {
                dateTimeConversion = (DateTimeConversion)parameter;
            }

            if (value is DateTime)
            {
                return DateTimeToString_((DateTime)value, dateTimeConversion);
            }

            return null;
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            return null;
        }

        private static String DateTimeToString_(DateTime date, DateTimeConversion type)
        {
            DateTimeFormatter formatter = new DateTimeFormatter();

            String funcName = type.ToString();
            // GetMethod matches by exact, case-sensitive name, so an enum member with no
            // same-named public method gets the fallback below.
            MethodInfo formatterFunc = typeof(DateTimeFormatter).GetMethod(funcName);

            if (formatterFunc != null)
            {
                DateTime localTime = DateTimeOps.ToLocalTime(date);
                return (String)formatterFunc.Invoke(formatter, new Object[] { localTime });
            }

            // The fallback uses DateTime.ToString and skips the local-time step.
            return date.ToString();
        }
    }
}
