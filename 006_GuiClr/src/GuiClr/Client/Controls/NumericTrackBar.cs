/*
 * A numeric track bar for setup pages whose enabled state combines a permission flag with a
 * force-disable flag, and which applies incoming item values through ValidateInitialValue_. Both
 * disposal paths run Destruct_ before base disposal.
 */
namespace GuiClr.Client.Controls
{
    using System.Runtime.InteropServices;
    using GuiClr.Base.Controls;

    public unsafe partial class NumericTrackBar : GuiClr.Base.Controls.TrackBar, ISetupPageControl, IForceDisableControl
    {
        private IInfoItemParameterProxy m_pProxy;
        private bool m_bEnabled;
        private bool m_bForceDisable;
        private int m_numberOfSteps;
        private NumericInfoItemTrackBarNativeImpl* m_pNativeImpl;

        private void Destructor_()
        {
            this.Destruct_();
        }

        /// <summary>
        /// Returns the native implementation pointer reinterpreted as the item name value.
        /// </summary>
        public virtual unsafe std.PackedValue* GetInfoItemName()
        {
            return (std.PackedValue*) this.m_pNativeImpl;
        }

        public int NumberOfSteps
        {
            get
            {
                return this.m_numberOfSteps;
            }
            set
            {
                this.m_numberOfSteps = value;
            }
        }

        public virtual IInfoItemParameterProxy GetProxy()
        {
            return this.m_pProxy;
        }

        public virtual bool ForceDisable
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_bForceDisable = value;
                // The control stays disabled until CheckFlags_ has set m_bEnabled, even when the
                // force flag is cleared.
                base.Enabled = this.m_bEnabled && !value;
            }
        }

        private void Finalizer_()
        {
            this.Destruct_();
        }

        protected virtual double ValidateInitialValue_(double value)
        {
            return value;
        }

        private unsafe void CheckFlags_(GuiClr.App.Permission_t* pcPermission)
        {
            // The permission argument is not read: m_bEnabled becomes true, and only force-disable
            // can still turn the control off.
            this.m_bEnabled = true;
            base.Enabled = !this.m_bForceDisable;
        }

        private void SetValue_(float itemVal)
        {
            // The value is applied only when MovingGripper_ differs from Gripper_; the float is
            // widened to double and filtered by ValidateInitialValue_, which subclasses can
            // override to adjust it.
            if (base.MovingGripper_ != base.Gripper_)
            {
                base.SetValue_(base.Gripper_, this.ValidateInitialValue_((double) itemVal), false, true, false);
            }
        }

        private unsafe NumericInfoItemTrackBarNativeImpl* NativeImpl
        {
            get
            {
                return this.m_pNativeImpl;
            }
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
        {
            if (b)
            {
                try
                {
                    this.Destructor_();
                }
                finally
                {
                    // base.Dispose sits in a finally so base cleanup runs even if Destruct_
                    // throws.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    this.Finalizer_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
