/*
 * Turns a bound UserProxy into its display text, choosing a localized format by which of the first
 * and last names are filled in. Anything else, including null, yields Binding.DoNothing, and
 * ConvertBack never writes a value back.
 */
using System.Globalization;
using System.Windows.Data;
using GuiClr.Conv;
using GuiClr.Directory;
using GuiClr.Setup.UserMgmt;
using EagleClr;
using System;

namespace GuiClr.Setup
{
    public class UserProxyDisplayNameConverter : SingletonConverter<UserProxyDisplayNameConverter>, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return Binding.DoNothing;
            }
            UserProxy user;
            if((user = value as UserProxy) != null)
            {
                // Whitespace counts as blank. Both names blank gives the bare DisplayName. With
                // exactly one filled, e.g. FirstName "Ann" and LastName " ", the single-name
                // format gets DisplayName and "Ann". With both filled, the two-name format gets
                // DisplayName, first and last.
                if (string.IsNullOrWhiteSpace(user?.LastName) && string.IsNullOrWhiteSpace(user?.FirstName))
                {
                    return user.DisplayName;
                }

                 if ((!string.IsNullOrWhiteSpace(user?.LastName)) && (string.IsNullOrWhiteSpace(user?.FirstName)) 
                     || (string.IsNullOrWhiteSpace(user?.LastName)) && (!string.IsNullOrWhiteSpace(user?.FirstName)))
                {
                    if (string.IsNullOrWhiteSpace(user?.LastName))
                    {
                        return Localization.GetString("CloudSettingsUserDisplaynameSingleName") %
                               user.DisplayName %
                            user?.FirstName;
                    }
                    else if (string.IsNullOrWhiteSpace(user?.FirstName))
                    {
                        return Localization.GetString("CloudSettingsUserDisplaynameSingleName") %
                               user.DisplayName %
                            user?.LastName;
                    }
                }
                else
                {
                    return Localization.GetString("CloudSettingsUserDisplayname") %
                           user.DisplayName %
                        user?.FirstName %
                        user?.LastName;
                }
            }

            return Binding.DoNothing;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
