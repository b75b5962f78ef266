/*
 * A numeric text box that writes its value into a parameter proxy. Pressing Return, validation
 * when focus leaves, and an outside call to SubmitItem all commit the value through
 * SetItemInProxy_. Any key press that is not suppressed marks this box in the holder as having
 * pending changes. Construct_ wires the handlers and leaves the box disabled and empty until
 * CheckFlags_ enables it, and Dispose runs Destruct_ before the base disposal on both paths.
 */
using GuiClr.Base.Controls;
using NativeHandles;
using System.ComponentModel;
using System.Windows.Forms;

namespace GuiClr.Client.Controls
{
    public partial class NumericInfoItemTextBox : NumericTextBox, IInfoItemText, ISetupPageControl
    {
        public virtual unsafe std.PackedValue* GetInfoItemName()
        {
            var p = m_pNativeImpl;
            return (std.PackedValue*) p;
        }

        public virtual IInfoItemParameterProxy GetProxy()
        {
            return m_pProxy;
        }

        public virtual void SubmitItem()
        {
            SetItemInProxy_();
        }

        protected virtual string FormatNumber(uint value)
        {
            // The value is widened to double before formatting, so m_pStringFormat can use
            // fractional patterns: "{0:0.0}" turns 5 into "5.0" in a culture that uses a dot. A
            // null format makes string.Format throw.
            return string.Format(m_pStringFormat, (double) value);
        }

        protected virtual string GetDefaultValue()
        {
            return "0";
        }

        private void OnValidating_(object b, CancelEventArgs e)
        {
            SetItemInProxy_();
        }

        private void OnKeyDown_(object sender, KeyEventArgs e)
        {
            // Return commits at once. The pending-change mark below is still set afterwards unless
            // a handler has suppressed the key.
            if (e.KeyCode == Keys.Return)
            {
                SetItemInProxy_();
            }

            if (!e.SuppressKeyPress)
            {
                m_pTextBoxHolder.TextBoxChangesPending = this;
            }
        }

        private unsafe void CheckFlags_(GuiClr.App.Permission_t* permission)
        {
            Enabled = true;
        }

        private void Construct_()
        {
            KeyDown += OnKeyDown_;
            Validating += OnValidating_;
            // The box starts disabled, and CheckFlags_ is what turns it on.
            Enabled = false;
            Clear();
        }

        private unsafe NumericInfoItemTextBoxNativeImpl* NativeImpl
        {
            get { return m_pNativeImpl; }
        }

        protected override void Dispose(bool b)
        {
            if (b)
            {
                Destruct_();
                base.Dispose(true);
            }
            else
            {
                Destruct_();
                base.Dispose(false);
            }
        }

        protected string m_pStringFormat;
        private IInfoItemParameterProxy m_pProxy;
        private IInfoItemTextHolder m_pTextBoxHolder;
        private unsafe NumericInfoItemTextBoxNativeImpl* m_pNativeImpl;
    }
}
