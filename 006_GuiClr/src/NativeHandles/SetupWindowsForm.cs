/*
 * Hosts the setup window. SetupWindowsForm keeps a device tree, an info panel, a list of setup
 * page descriptions built by its Create...Page_ methods, and a NativeSetupHolder that owns a
 * native implementation object. Disposal runs Destruct_, which frees the child controls and page
 * descriptions and detaches the form from the system VC's new-server-list event. It then disposes
 * the base form and, only when disposing, the native holder. NativeSetupHolder frees its native
 * pointer and deleter through Module1.ReleaseOwned, either on Dispose or from its finalizer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GuiClr.Base.Controls;
using GuiClr.Client.ViewControls;
using GuiClr.DeviceTree;
using GuiClr.Forms;

namespace NativeHandles
{
    internal partial class NativeSetupHolder : IDisposable
    {
        /// <summary>
        /// Raw pointer owned by this holder; GetRef hands it out, but callers must not free it,
        /// because Clear releases it together with m_pDeleter.
        /// </summary>
        unsafe private GuiClr.Client.SetupWindows.SetupWindowsFormNativeImpl* pNative;

        unsafe IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }

        ~NativeSetupHolder()
        {
            // Covers the case where Dispose was never called, so the native object is still
            // released.
            Dispose(false);
        }

        public unsafe GuiClr.Client.SetupWindows.SetupWindowsFormNativeImpl * GetRef()
        {
            return pNative;
        }

        protected virtual void Dispose(bool b)
        {
            // Both paths call Clear, because the holder owns only native resources that need
            // freeing whether or not disposal was explicit.
            Clear();
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization after the explicit release stops the finalizer from calling
            // Clear again.
            GC.SuppressFinalize(this);
        }
    }
}

namespace GuiClr.Client.SetupWindows
{
	public partial class SetupWindowsForm : App.SingletonMainWindowChildForm<SetupWindowsForm>
    {
        private GuiClr.Base.Controls.Label m_pDeviceLabel;
        private DeviceTree.DeviceTree m_pDeviceTree;
        private System.Windows.Forms.Button m_pCloseButton;

        /// <summary>
        /// Page descriptions in creation order; the Create...Page_ methods fill this list and
        /// Destruct_ empties it.
        /// </summary>
        private readonly List<ISetupPageInformation> m_setupPageList;
        private readonly List<GuiClr.Base.Controls.Button> m_setupPaneButtonList;

        private DeviceInfoPanel m_pDeviceInfoPanel;
        private GuiClr.Base.Controls.Label m_pNoSettingsLabel;
        private App.UserRightsVC m_pUserRightsVC;

        /// <summary>
        /// Owns the native implementation behind NativeImpl; it is disposed only on the disposing
        /// path.
        /// </summary>
        private readonly NativeHandles.NativeSetupHolder m_pNativeImpl;

        unsafe public static void ShowSetupPage<TypeT>(CmnSys.DeviceAddress* device, Eagle.Uuid* serverUuid) where TypeT : SetupPage
        {
            // Wraps the page type in a GenericSetupPageInformation and forwards with a default
            // parent, so callers only have to name the page class.
            SetupPageParent pParent = default(SetupPageParent);
            ShowSetupPage(new GenericSetupPageInformation<TypeT>(), device, serverUuid, ref pParent);
        }

        unsafe public void CloseSetupPages()
        {
            // The owned-forms array is fetched once, so the loop runs over a fixed set of forms
            // even as they close.
            var ownedForms = OwnedForms;
            for (int count = 0; count < ownedForms.Length; ++count)
            {
                ownedForms[count].Close();
            }
        }

        unsafe private void Destruct_()
        {
            // Each child is disposed only if present and its field is then nulled, so a second run
            // does nothing for these children.
            if (m_pDeviceLabel != null)
            {
                m_pDeviceLabel.Dispose();
            }
            m_pDeviceLabel = null;
            if (m_pDeviceTree != null)
            {
                m_pDeviceTree.Dispose();
            }
            m_pDeviceTree = null;
            if (m_pDeviceInfoPanel != null)
            {
                m_pDeviceInfoPanel.Dispose();
            }
            m_pDeviceInfoPanel = null;
            // Page descriptions that implement IDisposable are disposed before the list is
            // cleared.
            foreach (var current_pPage in m_setupPageList)
            {
                (current_pPage as IDisposable)?.Dispose();
            }
            m_setupPageList.Clear();
            while (m_setupPageList.Count != 0)
            {
                var pPage = m_setupPageList[0];
                m_setupPageList.RemoveAt(0);
                (pPage as IDisposable)?.Dispose();
            }

            // Obtains a handle to the system VC only to detach OnNewServerList_; the handle is
            // disposed in finally even if the unsubscription throws.
            NativeHandles.ClientSystemHandle pSystemVC = null;
            ClientSystemVC.get_Instance(ref pSystemVC);
            try
            {
                pSystemVC.op_MemberSelection().NewServerList -= OnNewServerList_;
            }
            finally
            {
                pSystemVC.Dispose();
            }
        }

        // Implementation

        private void OnClickClose_(object sender, EventArgs e)
        {
            // Bringing the owner forward before closing puts it back on top rather than leaving
            // another window in front.
            if (Owner != null)
            {
                Owner.BringToFront();
            }
            Close();
        }

        private void OnSelectionChanged_()
        {
            UpdateSelection_();
        }

        unsafe private bool IsConnected_(boost.ServerStatusRecord* pServerStatus)
        {
            // Connected requires a record, a network-status value that is present, and a
            // connection state equal to 1.
            return (pServerStatus != null)
                && !pServerStatus->reflection.oat_network_status.is_null()
                && pServerStatus->reflection.oat_network_status.o.oat_connection_state == 1;
        }

        unsafe private bool IsConnected_(boost.NativeRecordUmber* pDeviceInfo)
        {
            // Connected requires a record whose online field equals 1.
            return (pDeviceInfo != null)
                && pDeviceInfo->reflection.online_state_value.o.online == 1;
        }

        unsafe private SetupWindowsFormNativeImpl* NativeImpl
        {
            get
            {
                // The pointer stays owned by m_pNativeImpl and must not be used after
                // Dispose(true), which disposes the holder.
                return m_pNativeImpl.GetRef();
            }
        }

        protected override void Dispose(bool b)
        {
            // On the disposing path, Destruct_, base disposal and the native holder each run in
            // the finally block of the previous step, so a throw in one does not skip the rest.
            // The finalizer path leaves the holder to its own finalizer.
            if (b)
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
                        m_pNativeImpl.Dispose();
                    }
                }
            } else
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        private ISetupPageInformation CreateGeneralDevicePage_()
        {
            // Appends the new description to m_setupPageList so that Destruct_ disposes it if it
            // is IDisposable, then returns it; every Create...Page_ method below follows this
            // pattern.
            var page = new GeneralDeviceSetupPageInformation();
            m_setupPageList.Add(page);
            return page;
        }

        private ISetupPageInformation CreateNetworkPage_()
        {
            var page = new NetworkSetupPageInfo();
            m_setupPageList.Add(page);
            return page;
        }

        private ISetupPageInformation CreateImageAcquisitionPage_()
        {
            var page = new ImageAcquisitionPageInfo();
            m_setupPageList.Add(page);
            return page;
        }

        private ISetupPageInformation CreateImageQualityPage_()
        {
            var page = new ImageQualityPageInfo();
            m_setupPageList.Add(page);
            return page;
        }

        private ISetupPageInformation CreateRoiPage_()
        {
            var page = new RoiPageInfo();
            m_setupPageList.Add(page);
            return page;
        }

        private ISetupPageInformation CreateMotionDetectionPage_()
        {
            var page = new MotionDetectionPageInfo();
            m_setupPageList.Add(page);
            return page;
        }

        private ISetupPageInformation CreatePrivacyZonesPage_()
        {
            var page = new PrivacyZonesPageInfo();
            m_setupPageList.Add(page);
            return page;
        }

        private ISetupPageInformation CreateDeviceRecordingPage_()
        {
            var page = new DeviceRecordingPageInfo();
            m_setupPageList.Add(page);
            return page;
        }

        private ISetupPageInformation CreateGeneralServerPage_()
        {
            var page = new GeneralServerPageInfo();
            m_setupPageList.Add(page);
            return page;
        }

        private ISetupPageInformation CreateSchedulerPage_()
        {
            var page = new SchedulerPageInfo();
            m_setupPageList.Add(page);
            return page;
        }

        private ISetupPageInformation CreateBandwidthPage_()
        {
            var page = new BandwidthPageInfo();
            m_setupPageList.Add(page);
            return page;
        }

        private ISetupPageInformation CreateUserAdminPage_()
        {
            var page = new UserAdminPageInfo();
            m_setupPageList.Add(page);
            return page;
        }

        private ISetupPageInformation CreateAlarmMgmtPage_()
        {
            var page = new AlarmMgmtPageInfo();
            m_setupPageList.Add(page);
            return page;
        }

        private ISetupPageInformation CreateBackupPage_()
        {
            var page = new BackupPageInfo();
            m_setupPageList.Add(page);
            return page;
        }

        private ISetupPageInformation CreateTransactMgmtPage_()
        {
            var page = new TransactMgmtPageInfo();
            m_setupPageList.Add(page);
            return page;
        }

        private ISetupPageInformation CreateLicensePlatePage_()
        {
            var page = new LicensePlatePageInfo();
            m_setupPageList.Add(page);
            return page;
        }

        private ISetupPageInformation CreateEmailAlertsPage_()
        {
            var page = new EmailAlertsPageInfo();
            m_setupPageList.Add(page);
            return page;
        }

        private ISetupPageInformation CreateRuleMgmtPage_()
        {
            var page = new RuleMgmtPageInfo();
            m_setupPageList.Add(page);
            return page;
        }

        private ISetupPageInformation CreateLogPage_()
        {
            var page = new LogPageInfo();
            m_setupPageList.Add(page);
            return page;
        }

        private ISetupPageInformation CreateDigitalIoMgmtPage_()
        {
            var page = new DigitalIoMgmtPageInfo();
            m_setupPageList.Add(page);
            return page;
        }

        private ISetupPageInformation CreateGeneralClientPage_()
        {
            var page = new GeneralClientPageInfo();
            m_setupPageList.Add(page);
            return page;
        }

        private ISetupPageInformation CreateInputPage_()
        {
            var page = new InputPageInfo();
            m_setupPageList.Add(page);
            return page;
        }

        private ISetupPageInformation CreateExportClientSettingsPage_()
        {
            var page = new ExportClientSettingsPageInfo();
            m_setupPageList.Add(page);
            return page;
        }

        private ISetupPageInformation CreateImportClientSettingsPage_()
        {
            var page = new ImportClientSettingsPageInfo();
            m_setupPageList.Add(page);
            return page;
        }

        private ISetupPageInformation CreateDeviceMicrophonePage_()
        {
            var page = new DeviceMicrophonePageInfo();
            m_setupPageList.Add(page);
            return page;
        }

        private ISetupPageInformation CreateDeviceSpeakerPage_()
        {
            var page = new DeviceSpeakerPageInfo();
            m_setupPageList.Add(page);
            return page;
        }

        private ISetupPageInformation CreateClientMicrophonePage_()
        {
            // Because each method appends, the order in which the Create...Page_ methods are
            // called fixes the order of pages in m_setupPageList.
            var page = new ClientMicrophonePageInfo();
            m_setupPageList.Add(page);
            return page;
        }
    }
}
