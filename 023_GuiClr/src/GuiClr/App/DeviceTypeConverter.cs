/*
 * Holds small value types for device settings and the conversions between the managed device enums
 * and their native counterparts. Most conversions are plain casts in both directions. The API
 * capability conversion instead maps each of nine flags one by one through native helper calls.
 * FirmwareVersionsInfo compares dotted version strings part by part as numbers.
 */
using System;
using System.Collections.Generic;

namespace GuiClr.App
{
	public class DewarpSettings
	{
		public float centerX;
		public float centerY;
		public float width;
		public float height;
	}

	public class FirmwareVersionsInfo
	{
		public string minimumVersion;

		/// <summary>
		/// Whether the minimum version is newer than the given one (015's site health: the device
		/// needs a firmware upgrade). Versions compare part by part as numbers ("1.10" is newer
		/// than "1.9"); a missing part counts as 0, and a version that is not numeric is never
		/// older.
		/// </summary>
		public bool IsNewerThan(string version)
		{
			// Both strings are parsed before comparing. If either is null or empty, or has a
			// non-numeric or out-of-range part, Parts_ gives null and the answer is false.
			int[] minimum = Parts_(minimumVersion), current = Parts_(version);
			if (minimum == null || current == null)
				return false;
			// The loop runs to the longer length and pads the shorter version with 0. For example,
			// minimum "2.1" against "2.0.5" compares 2 with 2, then 1 with 0, and returns true.
			for (int i = 0; i < Math.Max(minimum.Length, current.Length); ++i)
			{
				int m = i < minimum.Length ? minimum[i] : 0, c = i < current.Length ? current[i] : 0;
				if (m != c)
					return m > c;
			}
			// When all parts are equal, as with "1.2" against "1.2.0", the minimum is not newer.
			return false;
		}

		private static int[] Parts_(string version)
		{
			int part;
			// Trim strips only the ends of the whole string. Null is read as empty, which then
			// fails parsing as a single empty part.
			string[] parts = (version ?? string.Empty).Trim().Split('.');
			int[] numbers = new int[parts.Length];
			for (int i = 0; i < parts.Length; ++i)
			{
				// One bad part rejects the whole version, so "1.x" gives null rather than a
				// partial array.
				if (!int.TryParse(parts[i], out part))
					return null;
				numbers[i] = part;
			}
			return numbers;
		}
	}

	public class DeviceTypeConverter
	{
    /// <summary>
    /// The private constructor keeps the class from being created, and every member is a static
    /// conversion.
    /// </summary>
    private DeviceTypeConverter()
    {
    }
    /// <summary>
    /// The enum conversions cast the numeric value directly, so the managed and native enums must
    /// keep the same underlying values.
    /// </summary>
    /// <summary>
    /// The localization key of an encryption mode's name (015's site health, 021's device
    /// connection), as the camera network setup's options name them.
    /// </summary>
    public static string ConvertToLocalizationKey(DeviceEncryptionMode mode)
    {
      // Any mode not listed, including values outside the enum, maps to the unknown option's key.
      switch (mode)
      {
        case DeviceEncryptionMode.openSSL: return "CameraNetworkEncryptionOptionOpenSsl";
        case DeviceEncryptionMode.fips1402: return "CameraNetworkEncryptionOptionFips";
        case DeviceEncryptionMode.cryptrMicro: return "CameraNetworkEncryptionOptionCryptrMicro";
        case DeviceEncryptionMode.nxpTPM: return "CameraNetworkEncryptionOptionNxpTpm";
        default: return "CameraNetworkEncryptionOptionUnknown";
      }
    }
    public static Dev.DeviceEncryptionMode_t Convert (DeviceEncryptionMode mode)
    {
      // A cast does not check the value, so a number with no named member passes through unchanged
      // in both directions. The same holds for every cast conversion below.
      return (Dev.DeviceEncryptionMode_t)mode;
    }
    public static DeviceEncryptionMode Convert (Dev.DeviceEncryptionMode_t mode)
    {
      return (DeviceEncryptionMode)mode;
    }
    unsafe public static Eagle.DeviceApiCapsNative* Convert (Eagle.DeviceApiCapsNative* a, DeviceApiCaps deviceCaps)
		{
			// Clearing first means the native block ends up holding exactly the flags set in
			// deviceCaps, whatever it held before. Each managed flag sets its native capability,
			// so LoginCredentials | UseUri makes two SetDeviceApiCap calls. Managed flags outside
			// these nine are dropped.
			global::Module1.ResetDeviceApiCaps(a);

			// Defaults
      if ((deviceCaps & DeviceApiCaps.LoginCredentials) != 0)
        global::Module1.SetDeviceApiCap(a, Dev.DeviceApiCap_t.DA_CAP_LoginCredentials);
      if ((deviceCaps & DeviceApiCaps.DisablePort) != 0)
        global::Module1.SetDeviceApiCap(a, Dev.DeviceApiCap_t.DA_CAP_DisablePort);
      if ((deviceCaps & DeviceApiCaps.DisableIpRange) != 0)
        global::Module1.SetDeviceApiCap(a, Dev.DeviceApiCap_t.DA_CAP_DisableIpRange);
      if ((deviceCaps & DeviceApiCaps.UseUri) != 0)
        global::Module1.SetDeviceApiCap(a, Dev.DeviceApiCap_t.DA_CAP_UseUri);
      if ((deviceCaps & DeviceApiCaps.AllowsFailover) != 0)
        global::Module1.SetDeviceApiCap(a, Dev.DeviceApiCap_t.DA_CAP_AllowsFailover);
      if ((deviceCaps & DeviceApiCaps.AllowsReauthentication) != 0)
        global::Module1.SetDeviceApiCap(a, Dev.DeviceApiCap_t.DA_CAP_AllowsReauthentication);
      if ((deviceCaps & DeviceApiCaps.AllowsChangeLoginCredentials) != 0)
        global::Module1.SetDeviceApiCap(a, Dev.DeviceApiCap_t.DA_CAP_AllowsChangeLoginCredentials);
      if ((deviceCaps & DeviceApiCaps.AllowsChangeConnectionSecurity) != 0)
        global::Module1.SetDeviceApiCap(a, Dev.DeviceApiCap_t.DA_CAP_AllowsChangeConnectionSecurity);
      if ((deviceCaps & DeviceApiCaps.AllowsChangeNetworkType) != 0)
        global::Module1.SetDeviceApiCap(a, Dev.DeviceApiCap_t.DA_CAP_AllowsChangeNetworkType);

	    // The same pointer is returned, so the call can be used inline where a native caps pointer
	    // is expected.
	    return a;
		}
    unsafe public static DeviceApiCaps Convert(Eagle.DeviceApiCapsNative* deviceCaps)
    {

			// Defaults
			DeviceApiCaps defaults = DeviceApiCaps.None;

      // This builds the managed flags from None by testing each of the nine native capabilities.
      // Native capabilities outside these nine are not carried over.
      if (global::Module1.IsDeviceApiCapSet(deviceCaps, Dev.DeviceApiCap_t.DA_CAP_LoginCredentials))
        defaults |= DeviceApiCaps.LoginCredentials;
      if (global::Module1.IsDeviceApiCapSet(deviceCaps, Dev.DeviceApiCap_t.DA_CAP_DisablePort))
        defaults |= DeviceApiCaps.DisablePort;
      if (global::Module1.IsDeviceApiCapSet(deviceCaps, Dev.DeviceApiCap_t.DA_CAP_DisableIpRange))
        defaults |= DeviceApiCaps.DisableIpRange;
      if (global::Module1.IsDeviceApiCapSet(deviceCaps, Dev.DeviceApiCap_t.DA_CAP_UseUri))
        defaults |= DeviceApiCaps.UseUri;
      if (global::Module1.IsDeviceApiCapSet(deviceCaps, Dev.DeviceApiCap_t.DA_CAP_AllowsFailover))
        defaults |= DeviceApiCaps.AllowsFailover;
      if (global::Module1.IsDeviceApiCapSet(deviceCaps, Dev.DeviceApiCap_t.DA_CAP_AllowsReauthentication))
        defaults |= DeviceApiCaps.AllowsReauthentication;
      if (global::Module1.IsDeviceApiCapSet(deviceCaps, Dev.DeviceApiCap_t.DA_CAP_AllowsChangeLoginCredentials))
        defaults |= DeviceApiCaps.AllowsChangeLoginCredentials;
      if (global::Module1.IsDeviceApiCapSet(deviceCaps, Dev.DeviceApiCap_t.DA_CAP_AllowsChangeConnectionSecurity))
        defaults |= DeviceApiCaps.AllowsChangeConnectionSecurity;
      if (global::Module1.IsDeviceApiCapSet(deviceCaps, Dev.DeviceApiCap_t.DA_CAP_AllowsChangeNetworkType))
        defaults |= DeviceApiCaps.AllowsChangeNetworkType;

      return defaults;
    }
    public static Dev.LensType_t Convert (LensType encoding)
    {
      return (Dev.LensType_t)(encoding);
    }
    public static LensType Convert (Dev.LensType_t encoding)
    {
      return (LensType)(encoding);
    }
    public static Dev.ImageEncoding_t Convert (ImageEncodingType encoding)
    {
      return (Dev.ImageEncoding_t)(encoding);
    }
    public static ImageEncodingType Convert (Dev.ImageEncoding_t encoding)
    {
      return (ImageEncodingType)(encoding);
    }
    public static Dev.FormFactor_t Convert (FormFactor formFactor)
    {
      return (Dev.FormFactor_t)(formFactor);
    }
    public static FormFactor Convert (Dev.FormFactor_t formFactor)
    {
      return (FormFactor)(formFactor);
    }
    public static Dev.RootType_t Convert (RootType rootType)
    {
      return (Dev.RootType_t)(rootType);
    }
    public static RootType Convert (Dev.RootType_t rootType)
    {
      return (RootType)(rootType);
    }
    public static Dev.DeviceMfg_t Convert (DeviceMfg deviceMfg)
    {
      return (Dev.DeviceMfg_t)(deviceMfg);
    }
    public static DeviceMfg Convert (Dev.DeviceMfg_t deviceMfg)
    {
      return (DeviceMfg)(deviceMfg);
    }
    public static Dev.DeviceApiType_t Convert (DeviceApiType deviceApi)
		{
			return (Dev.DeviceApiType_t)(deviceApi);
		}
		public static DeviceApiType Convert(Dev.DeviceApiType_t deviceApi)
	  {
	    return (DeviceApiType)(deviceApi);
	  }
	}

	/// <summary>
	/// One API of a device and its endpoint address strings. DeviceDiscoveryInfo keeps a list of
	/// these plus one default entry.
	/// </summary>
	public class DeviceApiInfo
	{
		public DeviceApiType apiType;
		/// <summary>
		/// The list is created with each instance and is readonly, so endpoints is never null.
		/// GetApiEndpoints returns this list itself.
		/// </summary>
		public readonly List<string> endpoints = new List<string>();
	}
} // namespace GuiClr.App
