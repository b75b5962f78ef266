/*
 * Declares the contract a setup-page control implements to bind itself to an info item, along with
 * fixed-size sequential structs and delegates used at the managed/native boundary. Each struct
 * names only one field, but StructLayout's Size reserves the full byte count, so the rest of the
 * block stays unnamed. Pointer-typed parameters and return values mean both callers and
 * implementers need an unsafe context.
 */
namespace GuiClr.Client.Controls
{
	using System.Runtime.InteropServices;
	using GuiClr.Client.SetupWindows;
	using GuiClr.Client.ViewControls;

	using CmnSys;

	using boost;

	/// <summary>
	/// Six of the nine members take or return raw pointers, which is why the interface is marked
	/// unsafe. UnMapControl, SetToDefault and GetProxy are the only members without pointers.
	/// </summary>
	unsafe public interface ISetupPageControl
	{
		/// <summary>
		/// The identity and the name arrive by pointer. Whatever they point at must stay valid for
		/// as long as the implementation reads it, and must be fixed if it lives in managed memory.
		/// </summary>
		void MapControlToInfoItem(CmnSys.ControlInf.ControlSetSectionIdent_t *cssIdent, std.PackedValue *itemName, IInfoItemParameterProxy pProxy);
		void UnMapControl();
		void UpdateUIControl(boost.InfoGroupInfo *pInfo,boost.InfoGroupItem *pItem);

		/// <summary>
		/// GetInfoPtr, AcquireItemPtr and GetInfoItemIdent each take a pointer of the same type
		/// they return.
		/// </summary>
		boost.InfoGroupInfo *GetInfoPtr(boost.InfoGroupInfo *p0);
		boost.InfoItem *AcquireItemPtr(boost.InfoItem*p0);
		CmnSys.ControlInf.UniqueInfoItemIdent_ById_t *GetInfoItemIdent(CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* p0);
		std.PackedValue * GetInfoItemName();
		void SetToDefault();
		IInfoItemParameterProxy GetProxy();
	}

	[StructLayout(LayoutKind.Sequential, Size = 128)]
	struct SetupPageControlNativeImpl
	{
		/// <summary>
		/// Size = 128 pads the struct to 128 bytes, although m_data names only the first 8. Every
		/// NativeImpl struct here follows this pattern, each with its own size.
		/// </summary>
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 128)]
	struct ControlHolderNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 128)]
	struct ControlPanelNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 128)]
	struct ControlGroupNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 128)]
	struct ControlItemNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 128)]
	struct ControlViewNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 128)]
	struct ControlGridNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 128)]
	struct ControlTreeNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 128)]
	struct ControlListNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 128)]
	struct ControlBarNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 128)]
	struct ControlEditorNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 128)]
	struct ControlDialogNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 112)]
	struct IpAddressTextBoxNativeImpl
	{
		long m_data;

	}

	/// <summary>
	/// The link and the flag are both passed by pointer, so a handler can read the bool and also
	/// overwrite the value the caller sees.
	/// </summary>
	unsafe public delegate void LinkAddHandler(
	CmnSys.Link_t *link,
	bool *bAdd);


	[StructLayout(LayoutKind.Sequential, Size = 96)]
	struct LinksTreePrivateImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 120)]
	struct LinkListNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 112)]
	struct MappedValueInfoItemComboBoxNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 152)]
	struct AlarmFormNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 144)]
	struct AlarmListNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 112)]
	struct MinuteSecondInfoItemControlNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 112)]
	struct NumericInfoItemTextBoxNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 112)]
	struct NumericInfoItemTrackBarNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 112)]
	struct NumericInfoItemUpDownNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 112)]
	struct StringArrayInfoItemTextBoxNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 112)]
	struct StringInfoItemComboBoxNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 112)]
	struct StringInfoItemTextBoxNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 112)]
	struct TimeInfoItemControlNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	struct UserAndGroupValue_t
	{
		/// <summary>
		/// The int covers only 4 of the 8 bytes set by Size, and the remaining 4 are unnamed
		/// padding.
		/// </summary>
		int m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	struct UserListViewNativeImpl
	{
		long m_data;

	}

	/// <summary>
	/// The vector comes as a raw pointer, so implementing or invoking this delegate requires unsafe
	/// code.
	/// </summary>
	unsafe public delegate void UserMgmtDBGroupChangeHandler(
		std.GroupVector *pGroupVect);

	unsafe public delegate void UserMgmtDBUserChangeHandler(
		std.UserVector *pUserVect);
}
