/*
 * Parses dotted IPv4 text into an IPAddress on Convert and turns an IPAddress back into text on
 * ConvertBack; anything else gives null. It implements IValueConverter directly, without the
 * SingletonConverter base the other converters here use.
 */
using System;
using System.Globalization;
using System.Net;
using System.Windows.Data;

namespace GuiClr.Conv
{
    public class IpAddressToStringConverter : IValueConverter
    {
        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            if (value is System.Net.IPAddress)
                return ((IPAddress)value).ToString();

            return null;
        }

        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            System.Net.IPAddress ip = null;

            if (value != null) //Sometimes value is null!
            {
                // The value's string form is parsed, so any object whose ToString is dotted text
                // works; a failed parse leaves ip null.
                TryParseIpString(value.ToString(), out ip);
            }

            return ip;
        }

        bool TryParseIpString(string ipText, out System.Net.IPAddress ipAddressObject)
        {
            string[] subnets = ipText.Split('.');

            // Only the first four parts are read and extra parts are ignored, so "10.0.0.1.7"
            // gives 10.0.0.1.
            if (subnets.Length < 4)
            {
                ipAddressObject = null;
                return false;
            }

            byte[] bytes = new Byte[4];

            // Each part must be a byte, 0 to 255, read with invariant culture; && stops at the
            // first part that fails.
            bool ok = (Byte.TryParse(subnets[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out bytes[0]) &&
                       Byte.TryParse(subnets[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out bytes[1]) &&
                       Byte.TryParse(subnets[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out bytes[2]) &&
                       Byte.TryParse(subnets[3], NumberStyles.Integer, CultureInfo.InvariantCulture, out bytes[3]));

            // The address is created only when every part parses; otherwise the result is null.
            ipAddressObject = ok ? new IPAddress(bytes) : null;

            return ok;
        }
    }
}
