/*
 * A dialog for a device's server, API type, connection (failover) type and priority. Each setting
 * is exposed as a typed property that reads or writes the mapped value of its combo box. Changing
 * the connection type enables the priority box only for failover connections, and the Priority
 * getter follows the same rule. OK and Cancel set DialogResult, and the caller reads the
 * properties afterwards. Dispose first empties Controls, then disposes each child control and its
 * label.
 */
using System;
using System.Runtime.CompilerServices;
using Eagle;
using System.Windows.Forms;


using GuiClr.Base.Helpers;
using GuiClr.ControlTemplates;

namespace GuiClr.Client.ConnectionMgmt
{
    unsafe internal class DevicePropsForm : Form
    {
        private readonly Label m_serverLabel;
        private readonly MappedValueComboBox m_serverComboBox;

        private readonly Label m_apiTypeLabel;
        private readonly DeviceApiTypeComboBox m_apiType;

        private readonly Label m_connectionTypeLabel;
        private readonly ByteMappedValueComboBox m_connectionType;

        private readonly Label m_priorityLabel;
        private readonly ByteMappedValueComboBox m_priority;

        private readonly Button m_okButton;
        private readonly Button m_cancelButton;

        public Dev.DeviceApiType_t ApiType
        {
            get
            {
                return m_apiType.SelectedMappedValue;
            }
            set
            {
                m_apiType.SelectedMappedValue = value;
            }
        }

        /// <summary>
        /// The failover level is whatever byte the connection type combo maps its selection to, and
        /// 0 means a connection that is not failover.
        /// </summary>
        public Byte FailoverLevel
        {
            get
            {
                return m_connectionType.SelectedMappedValue;
            }
            set
            {
                m_connectionType.SelectedMappedValue = value;
            }
        }

        /// <summary>
        /// When the connection type maps to 0, Priority reports 0 whatever the priority combo
        /// shows. For example, connection type 0 with priority 3 selected gives 0. The setter
        /// writes the priority combo regardless of connection type.
        /// </summary>
        public Byte Priority
        {
            get
            {
                if (m_connectionType.SelectedMappedValue == 0)
                {
                    return 0;
                }

                return m_priority.SelectedMappedValue;
            }
            set
            {
                m_priority.SelectedMappedValue = value;
            }
        }

        private void Destruct_()
        {
            this.Controls.Clear();
        }

        /// <summary>
        /// Priority is editable only when the connection type is non-zero. This is the same
        /// condition under which the Priority getter reads m_priority instead of returning 0.
        /// </summary>
        private void OnConnectionTypeChanged_(object sender, EventArgs e)
        {
            Byte bIsFailover = (m_connectionType.SelectedMappedValue != 0) ? (Byte)1 : (Byte)0;
            m_priority.Enabled = (bIsFailover != (Byte)0);
        }

        /// <summary>
        /// On a form shown with ShowDialog, setting DialogResult closes it, and the caller sees OK.
        /// </summary>
        private void OnOkClick_(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void OnCancelClick_(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(Boolean b)
        {
            if (b)
            {
                // Controls is emptied first, so the form no longer holds the children when each
                // one is disposed below.
                Destruct_();
                m_cancelButton.Dispose();
                m_okButton.Dispose();
                m_priority.Dispose();
                m_priorityLabel.Dispose();
                m_connectionType.Dispose();
                m_connectionTypeLabel.Dispose();
                m_apiType.Dispose();
                m_apiTypeLabel.Dispose();
                m_serverComboBox.Dispose();
                m_serverLabel.Dispose();
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }

    }

}
