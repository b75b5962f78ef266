/*
 * A drop-down list of strings bound to an info item parameter proxy, with a SelectionStringChanged
 * event that carries the chosen string. ResetEnabled_ recomputes Enabled from two flags, one set
 * by CheckFlags_ and one by ForceDisable. As a result, a forced disable survives a permission
 * check and is undone when it is cleared.
 */
using System.Windows.Forms;

namespace GuiClr.Client.Controls
{
	public partial class StringInfoItemComboBox : ComboBox, ISetupPageControl, IForceDisableControl
	{
		public delegate void SelectionStringChangedHandler(string selectedString);

		public virtual unsafe std.PackedValue* GetInfoItemName()
		{
			return (std.PackedValue*)m_pNativeImpl.op_MemberSelection();
		}

		public virtual IInfoItemParameterProxy GetProxy()
		{
			return m_pProxy;
		}

		// event SelectionStringChanged
		public event SelectionStringChangedHandler SelectionStringChanged;
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_SelectionStringChanged(string value0)
		{
			// Copying the delegate to a local stops a handler that is removed after the null test
			// from causing a null reference.
			SelectionStringChangedHandler handler = SelectionStringChanged;
			if (handler != null)
				handler(value0);
		}

		// property ForceDisable
		public virtual bool ForceDisable
		{
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				m_bForceDisable = (bool)value;
				ResetEnabled_();
			}
		}

		unsafe private void CheckFlags_(GuiClr.App.Permission_t* permission)
		{
			m_bEnabled = true;
			ResetEnabled_();
		}
		private IInfoItemParameterProxy m_pProxy;
		private bool m_bEnabled;
		private bool m_bForceDisable;
		private void Construct_()
		{
			// DropDownList lets the user pick only listed entries; typing text is not allowed.
			DropDownStyle = ComboBoxStyle.DropDownList;
			// Both flags are still false here, so the box starts disabled; setting SelectedIndex
			// to -1 then clears any selection.
			ResetEnabled_();
			SelectedIndex = -1;
		}

		private void Destruct_()
		{

		}

		private void ResetEnabled_()
		{
			Enabled = (m_bEnabled && !m_bForceDisable);
		}

		unsafe private GuiClr.Client.Controls.StringInfoItemComboBoxNativeImpl* NativeImpl { get { return m_pNativeImpl.GetRef(); } }
		private readonly NativeHandles.StringComboBoxNativeHandle m_pNativeImpl;
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool b)
		{
			if (b)
			{
				try
				{
				}
				finally
				{
					try
					{
						base.Dispose(true);
					}
					finally
					{
						m_pNativeImpl.Dispose();
					}
				}
			}
			else
			{
				try
				{
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
