/*
 * Declares fixed-size sequential blocks for a data format form, a text source holder, a watch item
 * form and a wizard source provider. Each block names only an 8-byte field, while Size sets its
 * full width of 16 to 80 bytes.
 */
namespace GuiClr.Client.TextTransact
{
	using System.Drawing;
	using System.Windows.Forms;
	using System.Timers;
	using System.Runtime.InteropServices;

	using Timer = System.Timers.Timer;

	using GuiClr.App;
	using GuiClr.ControlTemplates;


	using GuiClrCtlTemplLib = GuiClr.ControlTemplates;
	using GuiClrDlgCtlTemplLib = GuiClr.ControlTemplates;
	using GuiClrExtLib = GuiClr.Forms;

	[StructLayout(LayoutKind.Sequential, Size = 80)]
	struct DataFormatEditFormNativeImpl_t
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 48)]
	struct TextSourceHolderNativeImpl_t
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	struct WatchItemEditFormNativeImpl_t
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 56)]
	struct WizardPaneSourceProviderNativeImpl
	{
		long m_data;

	}
}
