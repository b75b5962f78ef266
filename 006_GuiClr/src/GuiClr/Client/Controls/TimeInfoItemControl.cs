/*
 * Binds a time picker to an info item parameter proxy. Every ValueChanged event and every
 * SubmitItem call pushes the value through SetItemInProxy_. Enabling follows two flags combined by
 * RefreshEnabled_, one set by CheckFlags_ and one by ForceDisable, and the picker starts disabled.
 */
using System;

using System.Windows.Forms;
using GuiClr.Base.Controls;

namespace GuiClr.Client.Controls
{
	public partial class TimeInfoItemControl : TimePicker, ISetupPageControl, IForceDisableControl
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
				RefreshEnabled_();
			}
		}

		private void OnTimeChanged_(object sender, EventArgs e)
		{
			SetItemInProxy_();
		}

		unsafe private void CheckFlags_(GuiClr.App.Permission_t* permission)
		{
			m_bEnabled = true;
			RefreshEnabled_();
		}
		private bool m_bEnabled;
		private bool m_bForceDisable;
		private IInfoItemParameterProxy m_pProxy;
		private void Construct_()
		{
			Milliseconds = false;
			Enabled = false;
			// From here on, each ValueChanged raise sends the current value to the proxy.
			ValueChanged += new EventHandler(OnTimeChanged_);
		}
		private void Destruct_()
		{
		}

		private void RefreshEnabled_()
		{
			// Example: with m_bEnabled true and ForceDisable true this gives false; clearing
			// ForceDisable gives true without another CheckFlags_ call.
			Enabled = (m_bEnabled && !m_bForceDisable);
		}

		unsafe private GuiClr.Client.Controls.TimeInfoItemControlNativeImpl* NativeImpl { get { return m_pNativeImpl.GetRef(); } }
		private readonly NativeHandles.TimeControlNativeHandle m_pNativeImpl;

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
						// Runs only when disposing, and the handle is freed even if base.Dispose
						// throws.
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
