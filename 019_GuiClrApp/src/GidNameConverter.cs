/*
 * Turns a Gid into a display name by looking it up in GuiManager.Instance.SystemCatalog according
 * to its type. A device id tries its entity first and falls back to its root's name. Cluster,
 * server, text source and access control status ids each use their own catalog lookup. A null id
 * gives null, while a missing catalog, a failed lookup or any other type gives an empty string.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace GuiClr.App
{
    [ValueConversion(typeof(Gid), typeof(string))]
    public class GidNameConverter : Conv.SingletonConverter<GidNameConverter>, IGidNameConverter, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything that is not a Gid becomes null through the cast and so converts to null.
            return ConvertGid(value as Gid);
        }

        public static string ConvertGid(Gid id)
        {
            if (id == null)
                return null;

            // Reached only for non-null ids, and it needs the GuiManager singleton to exist.
            var systemCatalog = GuiManager.Instance.SystemCatalog;

            if (systemCatalog != null)
            {
                if (id.Type == GidType.Device)
                {
                    var deviceCatalog = systemCatalog.GetEntity(id as DeviceGid);
                    if (deviceCatalog != null)
                    {
                        return deviceCatalog.Name;
                    }

                    // Used only when GetEntity finds no entity for the device id.
                    var root = systemCatalog.GetRoot(id as DeviceGid);
                    if (root != null)
                    {
                        return root.Name;
                    }

                    return "";
                }
                if (id.Type == GidType.Cluster)
                {
                    var catalog = systemCatalog.GetCluster(id as ClusterGid);
                    if (catalog != null)
                    {
                        return catalog.Name;
                    }

                    return "";
                }
                if (id.Type == GidType.Server)
                {
                    var catalog = systemCatalog.GetServer(id as ServerGid);
                    if (catalog != null)
                    {
                        return catalog.Name;
                    }

                    return "";
                }
                if (id.Type == GidType.TextSource)
                {
                    var catalog = systemCatalog.GetTextSource(id as TextSourceGid);
                    if (catalog != null)
                    {
                        return catalog.Name;
                    }

                    return "";
                }
                if (id.Type == GidType.AccessControlMemberStatus)
                {
                    var entry = systemCatalog.GetAccessControlEntityStatus(id as AccessControlGid);
                    if (entry != null)
                    {
                        return entry.Name;
                    }

                    return "";
                }
            }

            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Names cannot be turned back into ids, so the conversion is one-way and bindings get
            // null.
            return null;
        }

        string IGidNameConverter.ConvertGid(Gid id)
        {
            return ConvertGid(id);
        }
    }
}
