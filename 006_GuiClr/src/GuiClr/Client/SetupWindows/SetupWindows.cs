/*
 * Collects the types shared by the setup windows: the availability interface and its input struct,
 * flag enums for buttons, targets and aging options, a device handler delegate, and a fixed-size
 * sequential block for each page. ISetupPageInformation.IsAvailable receives a
 * SetupAvailabilityInfo_t by reference and answers with a one-byte bool, while Create returns a
 * SetupPage. SetupAvailabilityInfo_t mixes a rights object and a target flag set with raw
 * pointers, so it can only be used in unsafe code.
 */
namespace GuiClr.Client.SetupWindows
{
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

	using GuiClr.Client.Controls;


	struct AgingSettings_t
	{
		/// <summary>
		/// setTypes holds AgingType_t bits. Because each value is a distinct power of two,
		/// retention | lowQuality is 5.
		/// </summary>
		public AgingType_t setTypes;
		public ushort retention;
		public double fullFrameRate;
		public double halfFrameRate;
		public double highQuality;
	}

	/// <summary>
	/// This enum has no [Flags] attribute. A combined value such as 3 still works in bitwise tests,
	/// but ToString prints the number instead of member names.
	/// </summary>
	enum AgingType_t : int
	{
		retention = 1,
		halfQuarterFrameRate = 2,
		lowQuality = 4
	}

	/// <summary>
	/// U1 marshals the bool as a single byte when the delegate crosses to native code.
	/// </summary>
	internal delegate void BandwidthSetupDeviceHandler(
		BandwidthSetupDevice pDevice, [MarshalAs(UnmanagedType.U1)] bool bUserChanged);

	[StructLayout(LayoutKind.Sequential, Size = 64)]
	struct BandwidthSetupDeviceNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	struct BandwidthSetupPageNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 32)]
	struct DeviceMicrophoneSetupPageNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 32)]
	struct DeviceSpeakerSetupPageNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 48)]
	struct DeviceWeekTemplatesNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 104)]
	struct DigitalIoMgmtSetupPageNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 96)]
	struct EmailAlertsSetupPageNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 56)]
	struct ExportClientSettingsPageNativeImpl
	{
		long m_data;

	}

	public interface ISetupPageInformation
	{
		/// <summary>
		/// Through ref, the callee reads the caller's own struct rather than a copy.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool IsAvailable(ref SetupAvailabilityInfo_t info);
		string GetString();
		string GetDescription();
		Image GetImage();
		SetupPage Create();
	}

	[StructLayout(LayoutKind.Sequential, Size = 128)]
	struct ImageAcquisitionSetupPageNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 312)]
	struct ImportClientSettingsPageNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 72)]
	struct InputSetupPageNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 112)]
	struct MotionDetectionSetupPageNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 88)]
	struct PrivacyZonesSetupPageNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 112)]
	struct ROISetupPageNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	partial struct SchedulerTemplateControlNativeImpl
	{
		long m_data;

	}

	unsafe public struct SetupAvailabilityInfo_t
	{
		public GuiClr.App.UserRightsVC pVC;
		public SetupTargetType_t targetType;
		public CmnSys.RootInfo* pRootInfo;
		public CmnSys.EntityInfo* pEntityInfo;
		public CmnSys.ServerStatus* pServerStatus;
	}

	[Flags]
	public enum SetupButton_t : int
	{
		ok = 1,
		cancel = 2,
		apply = 4,
		restoreDefaults = 8,
		applyToDevices = 16
	}

	[StructLayout(LayoutKind.Sequential, Size = 120)]
	struct SetupPageNativeImpl
	{
		long m_data;

	}

	[Flags]
	public enum SetupTargetType_t : int
	{
		/// <summary>
		/// Because none is 0, testing it with &amp; always gives 0, so compare against none
		/// directly. For example, deviceRoot | deviceEntity is 12.
		/// </summary>
		none = 0,
		client = 1,
		server = 2,
		deviceRoot = 4,
		deviceEntity = 8
	}

	[StructLayout(LayoutKind.Sequential, Size = 112)]
	struct SetupWindowsFormNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 48)]
	struct UserEditFormNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	struct UserListItemNativeImpl
	{
		long m_data;

	}

}
