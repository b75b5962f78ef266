/*
 * Declares two 16-byte sequential blocks and a Form subclass whose only declared member is a
 * MappedComboBox2 field.
 */
namespace GuiClr.Client.SetupWindows
{
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
	using GuiClr.Client.RuleMgmt;
	using GuiClr.Client.ScheduleMgmt;
	using GuiClr.ControlTemplates;


	[StructLayout(LayoutKind.Sequential, Size = 16)]
	struct GroupEditFormNativeImpl
	{
		long m_data;

	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	struct GroupListItemNativeImpl
	{
		long m_data;

	}

    internal class GroupSelectorForm : Form
    {
        private MappedComboBox2 m_pList;
    }
}
