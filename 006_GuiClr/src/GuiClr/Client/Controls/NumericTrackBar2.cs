/*
 * Trackbar control that holds a native implementation pointer and decides its Enabled state from
 * two flags. It also forwards incoming item values to its gripper, and disposal always runs
 * Destruct_ before the base control's Dispose.
 */
using System.Windows.Forms;
using GuiClr.Base.Controls;

namespace GuiClr.Client.Controls
{
	public unsafe partial class NumericTrackBar2 : GuiClr.Base.Controls.TrackBar, ISetupPageControl, IForceDisableControl
	{
		private IInfoItemParameterProxy m_pProxy;
		private bool m_bEnabled;
		private bool m_bForceDisable;
		private int m_numberOfSteps;
		private NumericInfoItemTrackBarNativeImpl* m_pNativeImpl;

		public virtual std.PackedValue* GetInfoItemName()
		{
			return (std.PackedValue*)m_pNativeImpl;
		}
		public int NumberOfSteps
		{
			get { return m_numberOfSteps; }
			set { m_numberOfSteps = value; }
		}
		public virtual IInfoItemParameterProxy GetProxy()
		{
			return m_pProxy;
		}
		public virtual bool ForceDisable
		{
			set
			{
				m_bForceDisable = value;
				// The control is enabled only when CheckFlags_ has allowed it and force-disable is
				// off. For example, m_bEnabled true with value true gives Enabled false.
				this.Enabled = m_bEnabled && !value;
			}
		}
		protected virtual double ValidateInitialValue_(double value)
		{
			return value;
		}
		private void CheckFlags_(GuiClr.App.Permission_t* b)
		{
			m_bEnabled = true;
			// The permission pointer is not read here. The control is marked as allowed, and the
			// force-disable flag still wins.
			Enabled = !m_bForceDisable;
		}
		private void SetValue_(sbyte itemVal)
		{
			// While MovingGripper_ equals Gripper_, incoming values are skipped. Otherwise the
			// value passes through ValidateInitialValue_, which returns it unchanged unless a
			// subclass overrides it.
			if (MovingGripper_ != Gripper_)
			{
				SetValue_(Gripper_, ValidateInitialValue_((double)itemVal), false, true, false);
			}
		}
		private NumericInfoItemTrackBarNativeImpl* NativeImpl
		{
			get { return m_pNativeImpl; }
		}
		protected override void Dispose(bool b)
		{
			if (b)
			{
				try
				{
					Destruct_();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					Destruct_();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
