/*
 * Declares the fields and teardown helpers of the server add form: address, port and
 * connection-type inputs with their labels, OK and cancel buttons, a client system holder and a
 * native handle. Destruct_ unhooks the server-add update event and empties Controls. The disposal
 * chain then releases each control itself.
 */
using System;
using System.Windows.Forms;

namespace GuiClr
{
    namespace Forms
    {
        /////////////////////////////////////////////////////////////////////////
        // CLASS: ServerAddForm
        /////////////////////////////////////////////////////////////////////////
        public partial class ServerAddForm : Form
        {
            private readonly NativeBridge.ClientSystemVcHolder m_pClientSystemVC;
            private readonly Label m_addressLabel;
            private readonly TextBox m_address;
            private readonly Label m_portLabel;
            private readonly NumericUpDown m_portUpDown;
            private readonly Label m_connectionTypeLabel;
            private readonly GuiClr.ControlTemplates.MappedComboBox2 m_connectionType;
            private readonly Button m_okButton;
            private readonly Button m_cancelButton;
            private bool m_bEditEndpoint;
            private readonly NativeBridge.ServerAddNativeHandle m_pNativeImpl;

            private unsafe void Destruct_()
            {
                // Unhooking first stops updates from reaching a form that is being torn down.
                m_pClientSystemVC.op_MemberSelection().ServerAddUpdate -= OnServerAddUpdate_;
                Controls.Clear();
            }

            private void OnCancelClick_(object sender, EventArgs e)
            {
                // Closes the modal form with a Cancel result.
                DialogResult = DialogResult.Cancel;
            }

            #region Properties
            private unsafe ServerAddFormNativeImpl* NativeImpl
            {
                get
                {
                    return (m_pNativeImpl.GetRef());
                }
            }
            #endregion
        }
    }
}
