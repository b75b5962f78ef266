/*
 * Connects a ulong drop-down to a native implementation handle and a parameter proxy. It starts
 * disabled with nothing selected and is enabled by CheckFlags_ unless ForceDisable is set. It
 * shows an incoming value by selecting the nearest item from m_items. A selection the user commits
 * is passed to SetItem_, and InfoChanged is there for subscribers.
 */
using System;
using System.Windows.Forms;
using GuiClr.ControlTemplates;
using NativeHandles;
using NativeImplHandle = NativeHandles.MappedValueComboBoxNativeHandle;
using UInt64MappedValueItem = GuiClr.ControlTemplates.UInt64ValueItem;
using boost;
using std;

namespace GuiClr.Client.Controls
{
    internal partial class UInt64MappedValueInfoItemComboBoxControl : UInt64MappedValueComboBox, ISetupPageControl, IForceDisableControl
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
                // True disables at once; false re-enables only if CheckFlags_ has already run.
                Enabled = m_bEnabled && !value;
            }
        }

        public event VoidHandler InfoChanged;

        protected void raise_InfoChanged()
        {
            VoidHandler handler = InfoChanged;
            if (handler != null)
            {
                handler();
            }
        }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            base.OnSelectionChangeCommitted(e);
            // Called for user-committed selections only; programmatic selection in SetValue_ does
            // not come here.
            SetItem_();
        }

        protected virtual unsafe void OnInfoChanged_(NativeUInt64InfoItem* pInfo)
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
            m_bEnabled = true;
            Enabled = !m_bForceDisable;
        }

        private unsafe void SetValue_(ulong* value)
        {
            ulong nNearestValue = *value;
            double dNearestDistance = double.MaxValue;
            foreach (UInt64MappedValueItem pItem in m_items)
            {
                // Each Value and the input are converted to double before subtracting, so a
                // smaller ulong minus a larger one gives a negative number instead of wrapping
                // around.
                double dDistance = Math.Abs((double)pItem.Value - (double)*value);
                if (dDistance < dNearestDistance)
                {
                    nNearestValue = pItem.Value;
                    dNearestDistance = dDistance;
                }
            }
            SelectedMappedValue = nNearestValue;
        }

        private void Construct_()
        {
            Enabled = false;
            SelectedIndex = -1;
        }
    }
}
