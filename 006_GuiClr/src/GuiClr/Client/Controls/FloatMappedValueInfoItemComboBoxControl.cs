/*
 * Connects a float drop-down to a native implementation handle and a parameter proxy. It starts
 * disabled with nothing selected and becomes enabled when CheckFlags_ runs, unless ForceDisable is
 * set. It shows an incoming value by selecting the listed item nearest to it. User-committed
 * selections go to SetItem_, and InfoChanged is available to subscribers.
 */
using System;
using System.Windows.Forms;
using GuiClr.ControlTemplates;
using NativeHandles;
using NativeImplHandle = NativeHandles.MappedValueComboBoxNativeHandle;
using FloatMappedValueItem = GuiClr.ControlTemplates.MappedValueItem;
using boost;
using std;

namespace GuiClr.Client.Controls
{
    internal partial class FloatMappedValueInfoItemComboBoxControl : MappedComboBox, ISetupPageControl, IForceDisableControl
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
                // ForceDisable true always disables; false enables only after CheckFlags_ has set
                // m_bEnabled.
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
            // Reached only when the user commits a choice, not when SetValue_ changes the
            // selection.
            SetItem_();
        }

        protected virtual unsafe void OnInfoChanged_(FloatInfoItemKey* pInfo)
        {
        }

        private unsafe MappedValueInfoItemComboBoxNativeImpl* NativeImpl
        {
            get
            {
                return m_pNativeImpl.GetRef();
            }
        }

        /// <summary>
        /// When disposing, the native handle is disposed in a finally block after the base, so it
        /// is released even if base disposal throws; the false path only forwards to the base.
        /// </summary>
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

        /// <summary>
        /// Items 0.5, 1.0 and 2.0 with input 1.4 give distances 0.9, 0.4 and 0.6, so 1.0 is
        /// selected; the float values widen to double exactly.
        /// </summary>
        private unsafe void SetValue_(float* value)
        {
            float fNearestValue = *value;
            double dNearestDistance = double.MaxValue;
            foreach (FloatMappedValueItem pItem in m_items)
            {
                double dDistance = Math.Abs((double)pItem.Value - (double)*value);
                // Ties keep the earlier item because the test is strict; an empty m_items leaves
                // the input value unchanged.
                if (dDistance < dNearestDistance)
                {
                    fNearestValue = pItem.Value;
                    dNearestDistance = dDistance;
                }
            }
            SelectedMappedValue = fNearestValue;
        }

        private void Construct_()
        {
            Enabled = false;
            SelectedIndex = -1;
        }
    }
}
