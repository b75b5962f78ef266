/*
 * Base setup page that binds page controls or proxy variables to directory paths through
 * IotaParameterProxy objects. Each AttachToDirectory_ call builds a proxy on either the read VC or
 * the write VC and records it in the matching list, and write-side Windows Forms controls are also
 * mapped in m_pIotaControlDict. OpenView_ opens each VC on the distinct paths of its list, and
 * OnCommit_ sends pending write-side values as one batch unless submission is immediate. Disposal
 * runs Destruct_, which disposes every listed proxy and decreases both VCs' reference counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using CmnClient;

using EagleClr;
using EagleCs;
using static EagleCs.Win32;

using GuiClr.App;
using GuiClr.Client.Controls;
using GuiClr.Client.ViewControls;
using GuiClr.Client.SetupWindows;
using GuiClr.ViewWindow;
using GuiClr.Controls;

using DM = GuiClr.Controls.DialogManager;


namespace GuiClr.Client.SetupWindows
{
    public abstract partial class DirectorySetupPage : SetupPage
    {
        //
        // List of IotaParameterProxy instances created by setup page's implementation.
        //
        protected readonly List<IotaParameterProxy> m_readIotaParameterProxiesList;         //: IotaParameterProxy
        /// <summary>
        /// Proxies bound to the write VC; only these are committed, cancelled and offered by
        /// OnApplyToDevices_.
        /// </summary>
        protected readonly List<IotaParameterProxy> m_writeIotaParameterProxiesList;        // : IotaParameterProxy
        /// <summary>
        /// Maps write-side proxies to their page control, only when that control is a Windows Forms
        /// Control, so OnApplyToDevices_ can skip proxies whose control is hidden.
        /// </summary>
        protected readonly Dictionary<IotaParameterProxy, IDirectorySetupPageControl> m_pIotaControlDict; // : IotaParameterProxy, IDirectorySetupPageControl
        /// <summary>
        /// Passed to every proxy at creation; when true, OnCommit_ sends nothing and returns false,
        /// and OnCancel_ skips cancelling pending changes.
        /// </summary>
        protected bool m_bImmediateSubmit;

        /// <summary>
        /// The collections exist before Construct_ runs; if Construct_ throws, ok stays false and
        /// base.Dispose(true) runs before the exception leaves the constructor.
        /// </summary>
        public DirectorySetupPage(Gid selectedObject, bool bImmediateSubmit)
          : base(selectedObject)
        {
            m_readIotaParameterProxiesList = new List<IotaParameterProxy>();
            m_writeIotaParameterProxiesList = new List<IotaParameterProxy>();
            m_pIotaControlDict = new Dictionary<IotaParameterProxy, IDirectorySetupPageControl>();
            m_bImmediateSubmit = bImmediateSubmit;

            bool ok = false;
            try
            {
                Construct_();

                ok = true;
            }
            finally
            {
                if (!ok)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// Defaults to deferred submission, so edits wait for OnCommit_.
        /// </summary>
        public DirectorySetupPage(Gid selectedObject)
          : this(selectedObject, false)
        {
        }

        #region Protected Implementation

        /// <summary>
        /// Control-based overload taking a device: this base version drops deviceGid and uses the
        /// three-argument overload.
        /// </summary>
        protected virtual bool AttachToDirectory_(IDirectorySetupPageControl pPageControl, string pDirectoryPath, bool bReadOnly, DeviceGid deviceGid)
        {
            return AttachToDirectory_(pPageControl, pDirectoryPath, bReadOnly);
        }

        /// <summary>
        /// The base version ignores deviceGid and attaches for reading or writing as bReadOnly asks.
        /// GidDirectorySetupPage overrides it to honour both.
        /// </summary>
        protected virtual bool AttachToDirectory_(ref IotaParameterProxy pIotaParameterProxy, string pDirectoryPath, bool bReadOnly, DeviceGid deviceGid)
        {
            return AttachToDirectory_(ref pIotaParameterProxy, pDirectoryPath, bReadOnly);
        }

        /// <summary>
        /// Any proxy already passed in is removed from its list, disposed and replaced.
        /// </summary>
        protected bool AttachToDirectory_(ref IotaParameterProxy pIotaParameterProxy, string pDirectoryPath, bool bReadOnly)
        {
            if (string.IsNullOrEmpty(pDirectoryPath))
                return false;

            // Fails if either VC cannot be created, since the new proxy needs the one chosen
            // below.
            if (!CreateVC_())
                return false;

            if (pIotaParameterProxy != null)
            {
                ReleaseProxy_(pIotaParameterProxy);
            }

            // bReadOnly picks both the VC and the list, so a read-only proxy is never committed by
            // OnCommit_.
            DirectorySetupVC pDirectoryViewVC = bReadOnly ? m_pReadDirectoryViewVC : m_pWriteDirectoryViewVC;

            IotaParameterProxy pProxy = new IotaParameterProxy(pDirectoryViewVC, pDirectoryPath, m_bImmediateSubmit);
            pIotaParameterProxy = pProxy;

            if (bReadOnly)
                m_readIotaParameterProxiesList.Add(pProxy);
            else
                m_writeIotaParameterProxiesList.Add(pProxy);

            return true;
        }

        /// <summary>
        /// Takes a proxy being replaced out of both proxy lists and disposes it, so Destruct_ does
        /// not dispose it again.
        /// </summary>
        protected void ReleaseProxy_(IotaParameterProxy pIotaParameterProxy)
        {
            // List.Remove returns false without throwing when the item is absent, so the proxy may
            // come from either list; only its first occurrence is removed.
            m_readIotaParameterProxiesList.Remove(pIotaParameterProxy);
            m_writeIotaParameterProxiesList.Remove(pIotaParameterProxy);
            pIotaParameterProxy.Dispose();
        }

        protected bool AttachToDirectory_(ref IotaParameterProxy pIotaParameterProxy, string pDirectoryPath)
        {
            return AttachToDirectory_(ref pIotaParameterProxy, pDirectoryPath, false);
        }

        protected bool AttachToDirectory_(IDirectorySetupPageControl pPageControl, string pDirectoryPath, bool bReadOnly)
        {
            if (pPageControl == null)
                return false;

            if (string.IsNullOrEmpty(pDirectoryPath))
                return false;

            if (!CreateVC_())
                return false;

            // The old proxy also leaves the control map, so no map entry refers to a disposed
            // proxy.
            if (pPageControl.DirectoryProxy != null)
            {
                IotaParameterProxy proxyToDelete = pPageControl.DirectoryProxy;
                m_pIotaControlDict.Remove(proxyToDelete);
                ReleaseProxy_(proxyToDelete);
            }

            DirectorySetupVC pDirectoryViewVC = bReadOnly ? m_pReadDirectoryViewVC : m_pWriteDirectoryViewVC;

            pPageControl.DirectoryProxy = new IotaParameterProxy(pDirectoryViewVC, pDirectoryPath, m_bImmediateSubmit);

            if (bReadOnly)
            {
                m_readIotaParameterProxiesList.Add(pPageControl.DirectoryProxy);
            }
            else
            {
                // Only Windows Forms controls are mapped, because OnApplyToDevices_ checks their
                // Visible property; proxies of other controls are always offered there.
                if (pPageControl is System.Windows.Forms.Control)
                    m_pIotaControlDict.Add(pPageControl.DirectoryProxy, pPageControl);

                m_writeIotaParameterProxiesList.Add(pPageControl.DirectoryProxy);
            }

            return true;
        }

        protected bool AttachToDirectory_(IDirectorySetupPageControl pPageControl, string pDirectoryPath)
        {
            return AttachToDirectory_(pPageControl, pDirectoryPath, false);
        }

        /// <summary>
        /// Example: proxies with paths a, b, a give the list a, b in first-seen order. A null VC
        /// opens nothing.
        /// </summary>
        void OpenView_(DirectorySetupVC directoryViewVC, List<IotaParameterProxy> iotaParameterProxiesList, ViewType viewType)
        {
            if (directoryViewVC != null)
            {
                // Build a list of path names without duplicates:
                List<string> pathNames = new List<string>();

                foreach (IotaParameterProxy p in iotaParameterProxiesList)
                {
                    if (!pathNames.Any(pathName => pathName == p.Path))
                        pathNames.Add(p.Path);
                }

                directoryViewVC.Open(viewType, pathNames);
            }
        }

        /// <summary>
        /// The read VC opens in readOnly mode and the write VC in write mode, each with the paths
        /// of its own list.
        /// </summary>
        protected void OpenView_()
        {
            OpenView_(m_pReadDirectoryViewVC, m_readIotaParameterProxiesList, ViewType.readOnly);
            OpenView_(m_pWriteDirectoryViewVC, m_writeIotaParameterProxiesList, ViewType.write);
        }

        protected void CloseView_()
        {
            if (m_pReadDirectoryViewVC != null)
                m_pReadDirectoryViewVC.Close();

            if (m_pWriteDirectoryViewVC != null)
                m_pWriteDirectoryViewVC.Close();
        }

        /// <summary>
        /// CreateVC_'s result is not checked here; each attach call invokes it again and fails if
        /// it returns false. The page offers OK, Cancel and Apply.
        /// </summary>
        protected void Construct_()
        {
            CreateVC_();

            SetupButtons = SetupButton_t.ok | SetupButton_t.cancel | SetupButton_t.apply;
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so the write VC is not attempted when the read VC fails.
        /// </summary>
        protected bool CreateVC_()
        {
            return CreateVC_(ref m_pReadDirectoryViewVC) && CreateVC_(ref m_pWriteDirectoryViewVC);
        }

        protected void Destruct_()
        {
            // Every listed proxy is disposed and the lists cleared; a proxy already replaced
            // through ReleaseProxy_ is no longer listed, so it is not disposed a second time.
            foreach (IDisposable proxy in m_readIotaParameterProxiesList)
            {
                if (proxy != null)
                    proxy.Dispose();
            }

            m_readIotaParameterProxiesList.Clear();

            foreach (IDisposable proxy in m_writeIotaParameterProxiesList)
            {
                if (proxy != null)
                    proxy.Dispose();
            }

            m_writeIotaParameterProxiesList.Clear();

            if (m_pReadDirectoryViewVC != null)
                m_pReadDirectoryViewVC.DecreaseRefCount();

            if (m_pWriteDirectoryViewVC != null)
                m_pWriteDirectoryViewVC.DecreaseRefCount();
        }

        /// <summary>
        /// Example: with deferred submission and write proxies A and B where only B has
        /// NeedsCommit, one DirectoryEntry with B's Path and its Value under "val" goes through the
        /// write VC and true is returned. Flags are cleared while the batch is built, before
        /// Request is called.
        /// </summary>
        protected override bool OnCommit_(bool bIgnoreNonErrorResults)
        {
            List<DirectoryEntry> pUpdateList = new List<DirectoryEntry>();

            if (!m_bImmediateSubmit)
            {
                foreach (IotaParameterProxy pIotaParameterProxy in m_writeIotaParameterProxiesList)
                {
                    if (pIotaParameterProxy.NeedsCommit)
                    {
                        DirectoryEntry pL_DirectoryEntry = new DirectoryEntry();

                        pL_DirectoryEntry.Path = pIotaParameterProxy.Path;
                        pL_DirectoryEntry.Attributes = new Dictionary<string, GuiClr.Iotas.Iota>();
                        pL_DirectoryEntry.Attributes["val"] = pIotaParameterProxy.Value;

                        pUpdateList.Add(pL_DirectoryEntry);

                        pIotaParameterProxy.NeedsCommit = false;
                    }
                }

                if (pUpdateList.Count > 0)
                {
                    m_pWriteDirectoryViewVC.Request(false, pUpdateList, null, null, null);
                    return true;
                }
            }
            return false;
        }

        protected override void OnCancel_()
        {
            // The base handler runs first; pending proxy edits are dropped only in deferred mode.
            base.OnCancel_();

            if (!m_bImmediateSubmit)
                CancelPendingChanges_();
        }

        /// <summary>
        /// Cancels pending changes on write-side proxies only; read-side proxies are not touched.
        /// </summary>
        protected virtual void CancelPendingChanges_()
        {
            foreach (IotaParameterProxy pL_IotaParameterProxy in m_writeIotaParameterProxiesList)
                pL_IotaParameterProxy.CancelPendingChanges();
        }

        /// <summary>
        /// Unlike commit and cancel, defaults are restored on both lists, read-only proxies
        /// included; null entries are skipped.
        /// </summary>
        protected override void OnRestoreDefaults_()
        {
            IotaParameterProxy iotaParameter = null;

            foreach (IotaParameterProxy pObject in m_writeIotaParameterProxiesList)
            {
                iotaParameter = pObject;

                if (iotaParameter != null)
                    iotaParameter.SetToDefault();
            }

            foreach (IotaParameterProxy pObject in m_readIotaParameterProxiesList)
            {
                iotaParameter = pObject;

                if (iotaParameter != null)
                    iotaParameter.SetToDefault();
            }
        }

        /// <summary>
        /// A proxy mapped to a control is offered only if that control is visible; proxies with no
        /// mapped control, such as those attached through a ref variable, are always offered.
        /// </summary>
        protected override void OnApplyToDevices_()
        {
            List<IotaParameterProxy> applicableParameters = new List<IotaParameterProxy>();

            foreach (IotaParameterProxy parameter in m_writeIotaParameterProxiesList)
            {
                IDirectorySetupPageControl control = null;

                if (m_pIotaControlDict.TryGetValue(parameter, out control))
                {
                    var winFormsControl = control as System.Windows.Forms.Control;
                    if (winFormsControl != null && winFormsControl.Visible)
                        applicableParameters.Add(parameter);
                }
                else
                {
                    applicableParameters.Add(parameter);
                }
            }

            // SelectedObject must be a DeviceGid; the cast throws InvalidCastException otherwise.
            DeviceGid deviceGid = (DeviceGid)SelectedObject;
            ApplyToAllCamerasDialog applyToAllDlg = new ApplyToAllCamerasDialog(deviceGid, applicableParameters);

            // The dialog is built first so its AvailableCameras can be checked; with none, a
            // localized error message is shown instead of the dialog.
            if (applyToAllDlg.AvailableCameras.Count == 0)
                DM.ShowModalMessageBox((string)Owl.Localization.GetString("ApplyToDevicesNoDevicesAvailableError"));
            else
                DM.ShowModal(applyToAllDlg);
        }

        #endregion

        /// <summary>
        /// Destruct_ runs whether or not disposing is true, and the base is disposed even if
        /// Destruct_ throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                Destruct_();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }
}
