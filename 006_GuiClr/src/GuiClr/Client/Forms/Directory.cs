/*
 * Defines bit-flag enums for choosing directory object sources and kinds, plus fixed-size
 * sequential blocks whose width is set by Size rather than by named fields.
 */
namespace GuiClr.Client.Forms
{
	using System;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;


	[Flags]
	enum DirectoryObjectSourceFilters_t
	{
		/// <summary>
		/// The values are distinct powers of two, so they combine. For example, localComputer |
		/// domain is 0x03, and 0x03 &amp; activeDirectory is 0.
		/// </summary>
		localComputer = 0x01,
		domain = 0x02,
		enterpriseDomain = 0x04,
		activeDirectory = 0x08
	}

	[Flags]
	enum DirectoryObjectFilters_t
	{
		users = 0x01,
		groups = 0x02
	}

	[StructLayout(LayoutKind.Sequential, Size = 448)]
	struct AdsiGroup_t
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 496)]
	struct AdsiUser_t
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 408)]
	struct BaseAdsiObject_t
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 224)]
	partial struct DirectoryObjectDialog
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 120)]
	struct ObjectDomainSid_t
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 120)]
	struct UserListItemNativeImpl_t
	{
		long m_data;

	}
}
