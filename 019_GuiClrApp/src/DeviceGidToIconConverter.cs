/*
 * One-way WPF converter that turns a DeviceGid into an SVG image source for the camera icon that
 * DeviceOps names from the GuiManager system catalog. Any other value, and every ConvertBack,
 * returns Binding.DoNothing, which leaves the binding target unchanged.
 */
using GuiClr.Conv;
using GuiClr.Res;
using System;
using System.Windows.Data;
using EagleClr;

namespace GuiClr.App
{
    public class DeviceGidToIconConverter : SingletonConverter<DeviceGidToIconConverter>, System.Windows.Data.IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (!(value is DeviceGid deviceGid))
            {
                return Binding.DoNothing;
            }
            else
            {
                return GuiClr.Res.ResourceLoader.GetSvgSource(DeviceOps.GetCameraIconName(deviceGid, GuiManager.Instance.SystemCatalog));
                }
            }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
