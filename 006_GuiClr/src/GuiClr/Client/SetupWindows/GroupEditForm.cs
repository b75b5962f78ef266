/*
 * Edits a user group on two tabs. The group tab holds a name box, a permission tree and a device
 * box, and the members tab holds a user list with add and remove buttons. DoLayout_ sizes the
 * client area from fixed module values and places every control, hiding Apply when m_bAddGroup is
 * set. OK and Apply both go through Save_. The change and device-check handlers enable Apply, a
 * successful Apply disables it again, and a successful OK closes the form with DialogResult.OK.
 * The form owns a native implementation through GroupEditNativeHandle, which frees it through
 * Module1.ReleaseOwned when disposed.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;

using NativeHandles;
using CmnSys;
using CmnSys.Users;

using GuiClr.DeviceTree;
using GuiClr.Client.Controls;
using GuiClr.Client.ViewControls;

namespace GuiClr.Client.SetupWindows
{
internal partial class GroupEditForm : Form
{
/// <summary>
/// When disposing, base disposal runs first, and the finally block then disposes the native handle
/// and each child control even if base disposal throws. When not disposing, only
/// base.Dispose(false) runs and no field is touched.
/// </summary>
protected override void
Dispose (bool b)
{
	try
	{
		if (b)
		{
			try
			{
				base.Dispose(true);
			}
			finally
			{
				((IDisposable)m_pNativeImpl).Dispose();
				((IDisposable)m_removeUserButton).Dispose();
				((IDisposable)m_addUserButton).Dispose();
				((IDisposable)m_userList).Dispose();
				((IDisposable)m_cancelButton).Dispose();
				((IDisposable)m_okButton).Dispose();
				((IDisposable)m_applyButton).Dispose();
				((IDisposable)m_deviceGroupBox).Dispose();
				((IDisposable)m_permissionTree).Dispose();
				((IDisposable)m_permissionGroupBox).Dispose();
				((IDisposable)m_name).Dispose();
				((IDisposable)m_nameLabel).Dispose();
				((IDisposable)m_membersTab).Dispose();
				((IDisposable)m_groupTab).Dispose();
				((IDisposable)m_tabControl).Dispose();
			}
		}
		else
		{
			base.Dispose(false);
		}
	}
	finally
	{
	}
}

private void
Destruct_()
{
}

private void
DoLayout_()	
{
// Every position below is derived from these two fixed dimensions, not from the controls'
// preferred sizes.
Size clientSize = new Size(Module1.mcg, Module1.mdo);	
ClientSize = clientSize;
{
GuiClr.Layout.Position(m_tabControl, GuiClr.Layout.s_formBuffer, GuiClr.Layout.s_formBuffer);
// Width leaves one buffer on each side. Height leaves three buffers and one button row, which
// matches the button row placed one buffer above the bottom below. With a buffer of 8 and a button
// height of 23, the tab control is Module1.mdo minus 47 high.
Size tabSize = new Size(Module1.mcg - GuiClr.Layout.s_formBuffer * 2, Module1.mdo - GuiClr.Layout.s_formBuffer * 3 - m_cancelButton.Height);	
m_tabControl.Size = tabSize;
Control[] nameRow = new Control[] { m_nameLabel, m_name };	
GuiClr.Layout.GridLayout(GuiClr.Layout.s_formBufferLarge, m_permissionTree.Width + GuiClr.Layout.s_formBufferLarge, GuiClr.Layout.s_formBufferLarge, nameRow);
GuiClr.Layout.Position(m_permissionGroupBox, GuiClr.Layout.s_formBufferLarge, GuiClr.Layout.BelowLarge(m_name));
GuiClr.Layout.Stretch(m_permissionGroupBox, Module1.mcf, Module1.mds);
GuiClr.Layout.PositionBeside(m_deviceGroupBox, m_permissionGroupBox);
GuiClr.Layout.Stretch(m_deviceGroupBox, Module1.mcf, Module1.mds);
GuiClr.Layout.Position(m_userList, GuiClr.Layout.s_formBuffer, GuiClr.Layout.s_formBuffer);
GuiClr.Layout.Stretch(m_userList, Module1.mcb, Module1.mdf);
m_addUserButton.Left = m_userList.Left;
m_addUserButton.Top = GuiClr.Layout.Below(m_userList);
GuiClr.Layout.PositionBeside(m_removeUserButton, m_addUserButton);
}
// In add mode Apply is hidden, so Cancel takes the rightmost slot. Otherwise Apply is rightmost
// and Cancel and OK step leftward from it.
if (m_bAddGroup)
{
	m_applyButton.Visible = false;
	{
	int posY = Module1.mdo - m_cancelButton.Height;
	// Subtracting the buffer from posY keeps one buffer between the button bottoms and the client
	// edge.
	GuiClr.Layout.Position(m_cancelButton, GuiClr.Layout.RightAlign(m_cancelButton, this, GuiClr.Layout.s_formBuffer), posY - GuiClr.Layout.s_formBuffer);
	GuiClr.Layout.PositionLeftOf(m_okButton, m_cancelButton);
	}
}
else
{
	{
	int posY = Module1.mdo - m_applyButton.Height;
	GuiClr.Layout.Position(m_applyButton, GuiClr.Layout.RightAlign(m_applyButton, this, GuiClr.Layout.s_formBuffer), posY - GuiClr.Layout.s_formBuffer);
	GuiClr.Layout.PositionLeftOf(m_cancelButton, m_applyButton);
	GuiClr.Layout.PositionLeftOf(m_okButton, m_cancelButton);
	}

}
}

private void
OnOkClick_(object         sender,
				System.EventArgs         e)
{
// If Save_ fails, DialogResult stays unset, so the dialog remains open and the user can correct
// the input.
if (Save_())
	{
	DialogResult = DialogResult.OK;
	}
}

private void
OnCancelClick_(object         sender,
					System.EventArgs         e)
{
DialogResult = DialogResult.Cancel;
}

private void
OnApplyClick_(object         sender,
				System.EventArgs         e)
{
// Apply is disabled only after a successful save, so a failed save leaves it enabled for a retry.
if (Save_())
	{
	m_applyButton.Enabled = false;
	}
}

private void
OnValueChanged_(object         sender,
				System.EventArgs         e)
{
	m_applyButton.Enabled = true;
}

/// <summary>
/// The device pointer and checked state are ignored; a device check only marks the form as having
/// unsaved changes.
/// </summary>
unsafe private void
OnDeviceChecked_(DeviceAddress* device, [MarshalAs(UnmanagedType.U1)]bool bChecked)
{
	m_applyButton.Enabled = true;
}

/// <summary>
/// This is the raw pointer held by m_pNativeImpl. Don't use it after the form is disposed, because
/// disposal releases that native object.
/// </summary>
private unsafe GroupEditFormNativeImpl* NativeImpl { get { return m_pNativeImpl.GetRef(); } }


// data

// group tab
private readonly		TabControl		m_tabControl;
private readonly	   TabPage        m_groupTab;
private readonly	   TabPage        m_membersTab;

private readonly		Label				m_nameLabel;
private readonly		TextBox			m_name;
private readonly		GroupBox			m_permissionGroupBox;
private readonly		GroupPermissionsTree	m_permissionTree;
private readonly		GroupBox			m_deviceGroupBox;

private					DeviceTree.DeviceTree				m_pDeviceTree;

// dialog buttons
private readonly		Button			m_applyButton;
private readonly		Button			m_okButton;
private readonly		Button			m_cancelButton;

// user membership tab
private readonly		UserListView		m_userList;
private readonly		Button			m_addUserButton;
private readonly		Button			m_removeUserButton;

/// <summary>
/// Chooses the add-group button layout in DoLayout_, so it must be set before DoLayout_ runs.
/// </summary>
private bool				m_bAddGroup;

private				UserMgmtVC				m_pVC;

/// <summary>
/// The form owns this handle and disposes it in Dispose(bool).
/// </summary>
private readonly	   GroupEditNativeHandle	   m_pNativeImpl;
}

}

namespace NativeHandles
{
internal partial class GroupEditNativeHandle : IDisposable
{
    /// <summary>
    /// Returns the same pointer as GetRef.
    /// </summary>
    public unsafe GuiClr.Client.SetupWindows.GroupEditFormNativeImpl* op_MemberSelection() { return pNative; }

    public unsafe GuiClr.Client.SetupWindows.GroupEditFormNativeImpl* GetRef() { return pNative; }

    #region Überlagerungen

    protected virtual void
    Dispose(bool b)
    {
        try {
            // Both branches call Clear, so the native object is freed on either disposal path.
            if (b
            ) {
                Clear();
            } else {
                Clear();
            }
        } finally {
        }
    }

    public void
    Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }


    #endregion

unsafe private GuiClr.Client.SetupWindows.GroupEditFormNativeImpl* pNative;
unsafe private IAutoNativePtrDeleter* m_pDeleter;

/// <summary>
/// Frees the held native object and its deleter once; later calls find nothing to free.
/// </summary>
private unsafe void Clear()
{
    Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
}
}
}

namespace NativeHandles
{

internal partial class ImageAcquisitionNativeHandle : IDisposable
{
    public unsafe GuiClr.Client.SetupWindows.ImageAcquisitionSetupPageNativeImpl* op_MemberSelection() { return pNative; }

    #region Überlagerungen

    protected virtual void
    Dispose(bool b)
    {
        try {
            // The same dual-path release as the group handle, here for the image acquisition
            // page's native object.
            if (b
            ) {
                Clear();
            } else {
                Clear();
            }
        } finally {
        }
    }

    public void
    Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }


    #endregion

	unsafe private GuiClr.Client.SetupWindows.ImageAcquisitionSetupPageNativeImpl* pNative;
unsafe private IAutoNativePtrDeleter* m_pDeleter;

/// <summary>
/// Frees the held native object and its deleter once; later calls find nothing to free.
/// </summary>
private unsafe void Clear()
{
    Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
}
}

}
