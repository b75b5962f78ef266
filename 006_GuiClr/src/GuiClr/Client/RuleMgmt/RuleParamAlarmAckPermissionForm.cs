/*
 * Dialog that lets the user pick an alarm acknowledge permission from a mapped combo box and
 * exposes the choice through AlarmAckPermission. Reads and writes go straight to the combo box's
 * SelectedMappedValue. So with nothing selected the getter returns the zero value, and setting a
 * value that no item maps to leaves the selection as it was. Disposal removes the child controls
 * from the form before the base disposal and then disposes each one itself.
 */
using System.Windows.Forms;
using CmnSys.Alarms;

namespace GuiClr.Client.RuleMgmt
{
    internal class RuleParamAlarmAckPermissionForm : Form
    {
        public AlarmAcknowledgePermission_t AlarmAckPermission
        {
            get
            {
                return m_selector.SelectedMappedValue;
            }
            set
            {
                m_selector.SelectedMappedValue = value;
            }
        }

        private void Destruct_()
        {
            Controls.Clear();
        }

        /// <summary>
        /// Clearing Controls first keeps the Form's own disposal from reaching the children. The
        /// nested finally blocks dispose all four children even if Destruct_ or base.Dispose
        /// throws. The finalizer path only calls the base.
        /// </summary>
        protected override void Dispose(bool b)
        {
            if(b)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        m_cancelButton.Dispose();
                        m_okButton.Dispose();
                        m_selector.Dispose();
                        m_label.Dispose();
                    }
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        private readonly Label                                  m_label;
        private readonly GuiClr.ControlTemplates.MappedComboBox5 m_selector;
        private readonly Button                                 m_okButton;
        private readonly Button                                 m_cancelButton;
    }
}
