/*
 * Declares fixed-size layouts for rule controls, params and holders, with enums for rule setting
 * kinds, schedule activity modes and validation results.
 */
namespace GuiClr.Client.RuleMgmt
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

	using GuiClr.ControlTemplates;

	[StructLayout(LayoutKind.Sequential, Size = 80)]
	struct RuleControlNativeImpl
	{
		long m_data;

	}

	/// <summary>
	/// The native half of a RuleParam (NativeHandles.NativePointerHolder owns it); only pointed at.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	struct RuleParamNativeImpl
	{
		long m_data;

	}

	/// <summary>
	/// The values run from 0 to 4 in declaration order. Unknown is set to 5 explicitly, which is
	/// the value it would get anyway.
	/// </summary>
	enum RuleSettingType_t : int
	{
		Trigger,
		Action,
		GlobParams,
		StopParams,
		ClientBoundParams,
		Unknown = 5
	}

	[StructLayout(LayoutKind.Sequential, Size = 40)]
	struct RuleHolderPrivateImpl
	{
		long m_data;

	}

	enum ActiveScheduleType_t : int
	{
		none,
		allDay,
		partOfDay
	}

	[Flags]
	enum RuleValidationConditions : int
	{
		/// <summary>
		/// Each condition is its own bit, so several failures add up: emptyDevices | emptyEmails is
		/// 12, and none (0) means no bit is set.
		/// </summary>
		none = 0,
		badActionsTypes = 1,
		noTriggersWithDeviceParams = 2,
		emptyDevices = 4,
		emptyEmails = 8,
		emptyDigitalOutputs = 16,
		emptyTextSources = 32,
		emptyAlarms = 64,
		emptyAlarmAckPermission = 128
	}

}
