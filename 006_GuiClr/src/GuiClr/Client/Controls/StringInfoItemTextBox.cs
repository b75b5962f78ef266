/*
 * Edits a string info item in a length-bound text box. Text reaches the proxy through
 * SetItemInProxy_ on Return, on SubmitItem, or on validation when it has changed since the last
 * validation. Other keys register the box as the holder's pending text box. It starts empty and
 * disabled, and CheckFlags_ enables it unless ForceDisable was set.
 */
using System.ComponentModel;
using GuiClr.Base.Controls;
using System.Windows.Forms;

namespace GuiClr.Client.Controls
{
	internal partial class StringInfoItemTextBox : LengthBoundTextBox, IInfoItemText, ISetupPageControl, IForceDisableControl
	{
		public virtual unsafe std.PackedValue* GetInfoItemName()
		{
			return (std.PackedValue*)m_pNativeImpl.op_MemberSelection();
		}

		public virtual void SubmitItem()
		{
			SetItemInProxy_();
		}

		public virtual IInfoItemParameterProxy GetProxy()
		{
			return m_pProxy;
		}

		// property ForceDisable
		public virtual bool ForceDisable
		{
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				m_bForceDisable = (bool)value;
			}
		}

		private void OnValidating_(object sender, CancelEventArgs e)
		{
			// The first validation always submits because no text has been recorded yet. Later
			// ones submit only when string.Compare finds a difference, and the submitted text is
			// copied for the next check.
			if (m_pLastValidated == null
				|| string.Compare(m_pLastValidated, base.Text) != 0)
			{
				SetItemInProxy_();
				m_pLastValidated = string.Copy(base.Text);
			}
		}

		private void OnKeyDown_(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Return submits without recording the text, so the next validation compares
				// against the older value.
				SetItemInProxy_();
			}
			else
			{
				m_pTextBoxHolder.TextBoxChangesPending = this;
			}
		}

		unsafe private void CheckFlags_(GuiClr.App.Permission_t* permission)
		{
			// Example: setting ForceDisable to true and then calling CheckFlags_ leaves the box
			// disabled; the setter alone does not change Enabled.
			if (m_bForceDisable == false)
			{
				Enabled = true;
			}
			else
			{
				Enabled = false;
			}
		}

		private bool m_bForceDisable;
		private IInfoItemParameterProxy m_pProxy;
		private IInfoItemTextHolder m_pTextBoxHolder;
		private bool m_isInitialValue;
		private string m_pLastValidated;
		private void Construct_()
		{
			KeyDown += new KeyEventHandler(OnKeyDown_);
			Validating += new CancelEventHandler(OnValidating_);
			Enabled = false;
			((TextBoxBase)this).Clear();
		}
		private void Destruct_()
		{
		}

		unsafe private GuiClr.Client.Controls.StringInfoItemTextBoxNativeImpl* NativeImpl { get { return m_pNativeImpl.GetRef(); } }
		private readonly NativeHandles.StringTextBoxNativeHandle m_pNativeImpl;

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
