/*
 * A single-instance child form that lists devices and offers to open the connection form or to
 * dismiss the list. Create builds the instance only when MainWindowChildForm.CheckTag() passes and
 * none exists yet, and the FormClosed handler clears the static reference so a later Create can
 * build a new one. A close by the user only hides the form and clears its list, so the same
 * instance is reused. Destruct_ unsubscribes from the client system's NewServerList event before
 * disposing the controls.
 */
using System;
using System.Windows.Forms;
using GuiClr.App;
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;
using GuiClr.Client.ViewControls;
using Eagle;
using GuiClr.Base;
using NativeHandles;

namespace GuiClr.Client.ConnectionMgmt
{
    public partial class DisconnectedDeviceForm : MainWindowChildForm
    {
        private readonly ClientSystemHandle m_pClientSystemVC;
        private GuiClr.App.UserRightsVC m_pUserRightsVC;
        private GuiClr.Base.Controls.Label m_pMessageLabel;
        private ListView<ListViewTextItem> m_pCameraList;
        private GuiClr.Base.Controls.Button m_pConnectButton;
        private GuiClr.Base.Controls.Button m_pNoConnectButton;
        private static DisconnectedDeviceForm ms_pInstance;
        private readonly DisconnectedDeviceFormNative m_pNativeImpl;

        /// <summary>
        /// Repeated calls are no-ops while an instance exists. OnInstanceClosed is attached so the
        /// static field is reset only when the form really closes.
        /// </summary>
        public static void Create()
        {
            if (MainWindowChildForm.CheckTag() && ms_pInstance == null)
            {
                ms_pInstance = new DisconnectedDeviceForm();
                ms_pInstance.FormClosed += OnInstanceClosed;
            }
        }

        public static DisconnectedDeviceForm Instance
        {
            get
            {
                return ms_pInstance;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // A user close is turned into a hide. Setting e.Cancel keeps the form and ms_pInstance
            // alive, while other close reasons go ahead and reach OnInstanceClosed.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                Hide();
                ClearList_();
                e.Cancel = true;
            }
        }

        private void OnConnectClick_(System.Object sender, System.EventArgs e)
        {
            // The connection form is shown before this one hides, and the list is cleared in the
            // same way as on a user close.
            SingletonMainWindowChildForm<ConnectionForm>.ShowInstance();
            Hide();
            ClearList_();
        }

    private void OnNoConnectClick_(System.Object sender, System.EventArgs e)
        {
            Hide();
            ClearList_();
        }

        private void Destruct_()
        {
            // The callback is removed first, so the client system no longer calls OnNewServerList_
            // while the list and controls are being torn down. Removal works with a new delegate
            // because delegates with the same target and method compare equal.
            m_pClientSystemVC.op_MemberSelection().NewServerList -= new InteropServerStatusPtrListCb(OnNewServerList_);
            ClearList_();
            this.Controls.Clear();
            m_pMessageLabel.Dispose();
            m_pCameraList.Dispose();
            m_pConnectButton.Dispose();
            m_pNoConnectButton.Dispose();
        }

        private static void OnInstanceClosed(Object sender, FormClosedEventArgs e)
        {
            ms_pInstance = null;
        }

        private unsafe DisconnectedDeviceFormNativeImpl* NativeImpl
        {
            get
            {
                return m_pNativeImpl.GetRef();
            }
        }

        protected override void Dispose(Boolean b)
        {
            if (b)
            {
                // Destruct_ uses m_pClientSystemVC, so it has to run before that handle is
                // disposed.
                Destruct_();
                m_pNativeImpl.Dispose();
                m_pClientSystemVC.Dispose();
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
