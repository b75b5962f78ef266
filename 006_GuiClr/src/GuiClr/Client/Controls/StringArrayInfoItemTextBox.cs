/*
 * Edits one element of a string array info item in a length-bound text box. Text reaches the proxy
 * through SetItemInProxy_ on Return, on SubmitItem, or on validation when the text has changed.
 * Other key presses mark the box as pending in the text holder. SetMappedArrayIndex stores the
 * element index, and the box starts empty and disabled until CheckFlags_ runs.
 */
using System.ComponentModel;
using GuiClr.Base.Controls;
using System.Windows.Forms;

namespace GuiClr.Client.Controls
{
	internal partial class StringArrayInfoItemTextBox : LengthBoundTextBox, IInfoItemText, ISetupPageControl, IForceDisableControl
	{
		public void SetMappedArrayIndex(uint index)
		{
			m_index = index;
		}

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
				// The value is only stored; Enabled changes on the next CheckFlags_ call.
				m_bForceDisable = (bool)value;
			}
		}

		private uint m_index;

		private void OnValidating_(object sender, CancelEventArgs e)
		{
			// m_pLastValidated is null on the first validation, so that one always submits, even
			// empty text. After that, only text that string.Compare finds different is submitted
			// and recorded.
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
				// Does not update m_pLastValidated, so a later validation submits again unless the
				// text matches the last validated value.
				SetItemInProxy_();
			}
			else
			{
				// m_pTextBoxHolder must be set before any key other than Return arrives.
				m_pTextBoxHolder.TextBoxChangesPending = this;
			}
		}

		unsafe private void CheckFlags_(GuiClr.App.Permission_t* permission)
		{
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

		unsafe private GuiClr.Client.Controls.StringArrayInfoItemTextBoxNativeImpl* NativeImpl { get { return m_pNativeImpl.GetRef(); } }
		private readonly NativeHandles.StringArrayTextBoxNativeHandle m_pNativeImpl;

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
