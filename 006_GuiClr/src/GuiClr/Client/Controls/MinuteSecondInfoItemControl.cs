/*
 * Binds a minute-and-second picker to an info item parameter proxy. Each time span change, and
 * each SubmitItem call, pushes the value to the proxy through SetItemInProxy_, while SetValue_
 * loads a millisecond count into the picker. Enabling is kept in two flags, one set by CheckFlags_
 * and one by ForceDisable, and RefreshEnabled_ combines them. The control starts disabled.
 */
using System;

using System.Windows.Forms;
using GuiClr.Base;
using GuiClr.Base.Controls;

namespace GuiClr.Client.Controls
{
	internal partial class MinuteSecondInfoItemControl : MinuteAndSecondPicker, IInfoItemText, ISetupPageControl, IForceDisableControl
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

		protected override void OnTimeSpanChanged(EventArgs e)
		{
			// The base handler runs first, so its subscribers see the new span before the value is
			// pushed to the proxy.
			base.OnTimeSpanChanged((EventArgs)e);
			SetItemInProxy_();
		}

		private void SetValue_(uint value)
		{
			// The uint is read as milliseconds; for example, 90000 becomes a span of 1 minute 30
			// seconds.
			var hTimeSpan = TimeSpan.FromMilliseconds((double)value);
			TimeSpan = hTimeSpan;
		}

		unsafe private void CheckFlags_(GuiClr.App.Permission_t* permission)
		{
			m_bEnabled = true;
			RefreshEnabled_();
		}
		private bool m_bForceDisable;
		private bool m_bEnabled;
		private IInfoItemParameterProxy m_pProxy;
		private void RefreshEnabled_()
		{
			// Example: after CheckFlags_, setting ForceDisable to true disables the picker, and
			// setting it back to false enables it again because m_bEnabled is kept.
			Enabled = (m_bEnabled && !m_bForceDisable);
		}

		private void Construct_()
		{
			Enabled = false;
		}
		private void Destruct_()
		{
		}

		unsafe private GuiClr.Client.Controls.MinuteSecondInfoItemControlNativeImpl* NativeImpl { get { return m_pNativeImpl.GetRef(); } }
		private readonly NativeHandles.MinuteSecondNativeHandle m_pNativeImpl;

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
						// Sits in the inner finally, so the native handle is freed even if
						// base.Dispose throws; the false path leaves the handle alone.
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
