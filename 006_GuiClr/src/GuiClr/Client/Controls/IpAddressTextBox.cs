/*
 * An IP address entry that takes part in setup pages. Edits mark it as pending in a text holder,
 * and validation or SubmitItem pushes the value into the proxy through SetItemInProxy_. Its
 * enabled state follows only the force-disable flag. The control owns a native implementation
 * handle, which it frees after base disposal on the disposing path.
 */
namespace GuiClr.Client.Controls
{
    using boost;
    using GuiClr;
    using GuiClr.Base.Controls;
    using GuiClr.Client.Controls;
    using NativeHandles;
    using std;
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class IpAddressTextBox : GuiClr.Base.Controls.IPAddress, IInfoItemText, ISetupPageControl, IForceDisableControl
    {
        private bool m_bForceDisable;
        private IInfoItemParameterProxy m_pProxy;
        private IInfoItemTextHolder m_pTextBoxHolder;
        private bool m_bIgnoreTextChange;
        private readonly IpAddressHandle m_pNativeImpl;

        /// <summary>
        /// Reinterprets the native implementation pointer as the item name value; the pointer stays
        /// owned by the handle.
        /// </summary>
        public virtual unsafe std.PackedValue* GetInfoItemName()
        {
            return (std.PackedValue*) this.m_pNativeImpl.op_MemberSelection();
        }

        public virtual void SubmitItem()
        {
            this.SetItemInProxy_();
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
                // Enabled is simply the inverse of the flag, with no other input.
                base.Enabled = !value;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // While m_bIgnoreTextChange is set, edits are not reported to the holder.
            if (!this.m_bIgnoreTextChange)
            {
                this.m_pTextBoxHolder.TextBoxChangesPending = this;
            }
        }

        private void OnValidating_(object sender, CancelEventArgs e)
        {
            this.SetItemInProxy_();
        }

        private unsafe void CheckFlags_(GuiClr.App.Permission_t* permission)
        {
            // The permission argument is not read; only the force-disable flag decides.
            if (this.m_bForceDisable)
            {
                base.Enabled = false;
            }
            else
            {
                base.Enabled = true;
            }
        }

        private void Construct_()
        {
            this.Validating += new CancelEventHandler(this.OnValidating_);
            base.Clear();
        }

        private unsafe IpAddressTextBoxNativeImpl* NativeImpl
        {
            get
            {
                return this.m_pNativeImpl.GetRef();
            }
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
        {
            if (b)
            {
                try
                {
                    // The native handle is freed in a finally so it is released even if base
                    // disposal throws; the finalizer path leaves it alone.
                    base.Dispose(true);
                }
                finally
                {
                    ((IDisposable) this.m_pNativeImpl).Dispose();
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
