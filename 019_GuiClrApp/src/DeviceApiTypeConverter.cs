/*
 * Turns a DeviceApiType value into a localized display name for WPF bindings by looking up one
 * resource key per device type through Localization.GetString. Values that are not a
 * DeviceApiType, or are not listed, show as an empty string. Converting back ignores the input and
 * always yields DeviceApiType.Unknown, so the binding can only display the type.
 */
namespace GuiClr.App {
	using System;
	using System.Globalization;
	using System.Windows.Data;
	using GuiClr.Conv;
	using EagleClr;

	[ValueConversion(
		typeof(String),
		typeof(DeviceApiType)
	)]
	public class DeviceApiTypeConverter :
		SingletonConverter<DeviceApiTypeConverter>,
		IValueConverter
	{
		public Object
		Convert(
			Object			value,
			Type			targetType,
			Object			parameter,
			CultureInfo		culture
		) {
			// Null and any non-DeviceApiType value fail this type test and fall through to the
			// empty string.
			if (value is DeviceApiType) {
				switch ((DeviceApiType) value) {
				case DeviceApiType.Galrarel:
					return Localization.GetString("DeviceTypeGalrarel");
				case DeviceApiType.Axis:
					return Localization.GetString("DeviceTypeAxis");
				case DeviceApiType.Panasonic:
					return Localization.GetString("DeviceTypePanasonic");
				case DeviceApiType.Arecont:
					return Localization.GetString("DeviceTypeArecont");
				case DeviceApiType.Sony:
					return Localization.GetString("DeviceTypeSony");
				case DeviceApiType.Samsung:
					return Localization.GetString("DeviceTypeSamsung");
				case DeviceApiType.Sanyo:
					return Localization.GetString("DeviceTypeSanyo");
				case DeviceApiType.Onvif:
					return Localization.GetString("DeviceTypeOnvif");
				case DeviceApiType.Mobotix:
					return Localization.GetString("DeviceTypeMobotix");
				case DeviceApiType.VideoIq:
					return Localization.GetString("DeviceTypeVideoIq");
				case DeviceApiType.Pelco:
					return Localization.GetString("DeviceTypePelco");
				// The resource key is spelled IqEye, not Iqeye like the enum member.
				case DeviceApiType.Iqeye:
					return Localization.GetString("DeviceTypeIqEye");
				case DeviceApiType.Moxa:
					return Localization.GetString("DeviceTypeMoxa");
				case DeviceApiType.GenericRtsp:
					return Localization.GetString("DeviceTypeGenericRtsp");
				// BoschCgi uses the plain Bosch key, not one named after the CGI variant.
				case DeviceApiType.BoschCgi:
					return Localization.GetString("DeviceTypeBosch");
				case DeviceApiType.VideoIqRialtoHttp:
					return Localization.GetString("DeviceTypeVideoIqRialtoHttp");
				// Adtec is shown under the local digital I/O key rather than a key named after
				// Adtec.
				case DeviceApiType.Adtec:
					return Localization.GetString("DeviceTypeLocalDigitalIo");
				case DeviceApiType.Lantronix:
					return Localization.GetString("DeviceTypeLantronix");
				case DeviceApiType.TcpServer:
					return Localization.GetString("DeviceTypeTcpServer");
				case DeviceApiType.GalrarelLegacy:
					return Localization.GetString("DeviceTypeGalrarelLegacy");
				}
			}
			// Enum values with no case, such as Unknown, also display as empty.
			return "";
		}

		public Object
		ConvertBack(
			Object		value,
			Type		targetType,
			Object		parameter,
			CultureInfo	culture
		) {
			// The incoming text is never parsed, so a display name does not map back to its
			// original type.
			return DeviceApiType.Unknown;
		}
	}
}
