/*
 * Connects an int drop-down to a native implementation handle and a parameter proxy. It starts
 * disabled with nothing selected and becomes enabled through CheckFlags_ unless ForceDisable is
 * set. It selects an incoming value by exact match, with no nearest-value search. A committed user
 * selection is forwarded to SetItem_, and InfoChanged notifies subscribers.
 */
using System;
using System.Windows.Forms;
using GuiClr.ControlTemplates;
using NativeHandles;
using NativeImplHandle = NativeHandles.MappedValueComboBoxNativeHandle;
using Int32MappedValueComboBox = GuiClr.ControlTemplates.IntMappedComboBox;
using boost;
using std;

namespace GuiClr.Client.Controls
{
    internal partial class Int32MappedValueInfoItemComboBoxControl : Int32MappedValueComboBox, ISetupPageControl, IForceDisableControl
    {
        private IInfoItemParameterProxy m_pProxy;
        private bool m_bEnabled;
        private bool m_bForceDisable;
        private readonly NativeImplHandle m_pNativeImpl;

        public virtual unsafe PackedValue* GetInfoItemName()
        {
            return (PackedValue*)m_pNativeImpl.op_MemberSelection();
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
                // While m_bEnabled is still false, as it is before CheckFlags_ runs, neither true
                // nor false here enables the control.
                Enabled = m_bEnabled && !value;
            }
        }

        public event VoidHandler InfoChanged;

        protected void raise_InfoChanged()
        {
            // Taking a local copy of the delegate avoids a null call if the last handler
            // unsubscribes between the check and the call.
            VoidHandler handler = InfoChanged;
            if (handler != null)
            {
                handler();
            }
        }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            base.OnSelectionChangeCommitted(e);
            SetItem_();
        }

        protected virtual unsafe void OnInfoChanged_(NativeInt32InfoItem* pInfo)
        {
        }

        private unsafe MappedValueInfoItemComboBoxNativeImpl* NativeImpl
        {
            get
            {
                return m_pNativeImpl.GetRef();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The native handle is disposed inside finally, so this happens even when
            // base.Dispose(true) throws; it runs only on the disposing path.
            if (disposing)
            {
                try
                {
                    base.Dispose(true);
                }
                finally
                {
                    ((IDisposable)m_pNativeImpl).Dispose();
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        private unsafe void CheckFlags_(GuiClr.App.Permission_t* permission)
        {
            // m_bEnabled is set before Enabled so that a later ForceDisable = false can turn the
            // control back on.
            m_bEnabled = true;
            Enabled = !m_bForceDisable;
        }

        private unsafe void SetValue_(int* value)
        {
            // Passes the value straight to SelectedMappedValue; how a value with no matching item
            // is handled is up to that setter.
            SelectedMappedValue = *value;
        }

        private void Construct_()
        {
            Enabled = false;
            SelectedIndex = -1;
        }
    }
}
