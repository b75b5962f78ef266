/*
 * Turns a sequence of device ids into a newline-separated list of device names for display in WPF
 * bindings. Each id is looked up in the system catalog that the GUI manager singleton exposes, and
 * ids the catalog cannot resolve are left out. Converting back is not supported.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using GuiClr.Conv;
using GuiClr.App;

namespace GuiClr.Search
{
    /// <summary>
    /// Declares the binding direction: an enumerable of device ids in, a string out.
    /// </summary>
    [ValueConversion( typeof( IEnumerable<App.DeviceGid> ), typeof( string ) )]
    public class BookmarkDeviceConverter : SingletonConverter<BookmarkDeviceConverter>, IValueConverter
    {
        /// <summary>
        /// Convert from DeviceGids to string
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value passes this cast and gives null; a value that is not an enumerable of
            // DeviceGid throws InvalidCastException.
            var aseDeviceGids = (IEnumerable<DeviceGid>)value;
            if (aseDeviceGids == null)
                return null;
            var devices = "";
            // When the manager or its catalog is unavailable, no lookups happen and the result is
            // an empty string rather than null.
            var aseService = ((GuiManagerBase)GuiManager.Instance)?.SystemCatalog;
            if (aseService != null)
            {
                foreach (var aseDeviceGid in aseDeviceGids)
                {
                    var aseEntityInfo = aseService.GetEntity(aseDeviceGid);
                    if (aseEntityInfo != null)
                    {
                        // The first name is placed without a separator. For ids resolving to
                        // "Gate", unknown and "Lobby", the result is "Gate\nLobby".
                        if (devices == "")
                            devices += aseEntityInfo.Name;
                        else
                            devices += "\n" + aseEntityInfo.Name;
                    }
                }
            }
            return devices;
        }

        /// <summary>
        /// Convert from string to DeviceGids (not supported)
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returning null means edits from the target are never written back.
            return null;
        }
    }
}
