/*
 * Two pieces of setup-page plumbing. SetupPageInfo<TypeT> carries a page's display data and, in
 * Create, builds a TypeT page for the selected object, wraps it in a SetupPageParent, shows it
 * modally and disposes the wrapper. GidDirectorySetupPage tags each proxy with a DeviceGid and
 * commits one device at a time: OnCommit_ sends only pending proxies of the first device it meets,
 * and when the VC reports the commit done, OnVCCommitDone_ clears that device and calls Commit_
 * again so proxies of other devices, still marked NeedsCommit, can go in a later batch.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;

using GuiClr.App;
using GuiClr.Client.Controls;
using GuiClr.Client.ViewControls;

namespace GuiClr.Client.SetupWindows
{
    public class SetupPageInfo<TypeT> : ISetupPageInfo where TypeT : SetupPage
    {
        private string m_pTitle;
        private DrawingGroup m_pVector;
        private string m_pGroup;
        private SetupAvailabilityHandler m_pAvailabilityHandler;
        private bool m_bIsNewFeature;

        public virtual string Title { get { return m_pTitle; } }
        public virtual DrawingGroup Vector { get { return m_pVector; } }
        public virtual string Group { get { return m_pGroup; } }
        public virtual SetupAvailabilityHandler AvailabilityHandler { get { return m_pAvailabilityHandler; } }

        /// <summary>
        /// The only settable property; the constructor starts it at false.
        /// </summary>
        public virtual bool IsNewFeature { get { return m_bIsNewFeature; } set { m_bIsNewFeature = value; } }

        public SetupPageInfo(string pTitle, DrawingGroup pVector, string pGroup, SetupAvailabilityHandler pAvailabilityHandler)
        {
            m_pTitle = pTitle;
            m_pVector = pVector;
            m_pGroup = pGroup;
            m_pAvailabilityHandler = pAvailabilityHandler;
            m_bIsNewFeature = false;
            m_pTitle = pTitle;
        }

        #region ISetupPageInfo

        /// <summary>
        /// TypeT needs a public constructor taking the selected object, or Activator.CreateInstance
        /// throws MissingMethodException. No path assigns result, so Create returns null and its
        /// effect is the modal dialog.
        /// </summary>
        public virtual object Create(ref SetupCreationInfo setupInfo)
        {
            SetupPageParent hSetupPage = null;
            SetupPage pSetup = System.Activator.CreateInstance(typeof(TypeT), setupInfo.selectedObject) as SetupPage;

            object result = null;

            hSetupPage = new SetupPageParent(pSetup);

            bool ok = false;

            try
            {
                // A null or empty title leaves the wrapper's Text unchanged.
                if (!String.IsNullOrEmpty(setupInfo.title))
                {
                    hSetupPage.Text = setupInfo.title;
                }

                // The page is initialized before the dialog is shown; ShowDialog returns only once
                // the dialog closes.
                pSetup.Initialize();
                hSetupPage.ShowDialog();

                ok = true;
            }
            finally
            {
                // If Initialize or ShowDialog throws, the wrapper is disposed here and the
                // exception propagates; otherwise the dispose below runs.
                if (!ok)
                    hSetupPage.Dispose();
            }

            hSetupPage.Dispose();

            return result;
        }
        #endregion
    }

    /// <summary>
    /// Directory setup page whose proxies are GidIotaParameterProxy objects tagged with a
    /// DeviceGid.
    /// </summary>
    public abstract class GidDirectorySetupPage : DirectorySetupPage
    {
        /// <summary>
        /// Device of the batch being committed; null between batches, set by the first pending
        /// proxy OnCommit_ takes and cleared in OnVCCommitDone_.
        /// </summary>
        DeviceGid m_pCommitDeviceGid;

        public GidDirectorySetupPage(Gid selectedObject, bool bImmediateSubmit)
          : base(selectedObject, bImmediateSubmit)
        {
        }

        public GidDirectorySetupPage(Gid selectedObject)
          : base(selectedObject)
        {
        }

        #region Protected Implementation

        protected override bool OnCommit_(bool bIgnoreNonErrorResults)
        {
            List<DirectoryEntry> pUpdateList = new List<DirectoryEntry>();

            if (!m_bImmediateSubmit)
            {
                // The foreach casts each entry, so every write proxy must be a
                // GidIotaParameterProxy or InvalidCastException is thrown; the Gid overloads below
                // create only these.
                foreach (GidIotaParameterProxy pIotaParameterProxy in m_writeIotaParameterProxiesList)
                {
                    if ((pIotaParameterProxy as IotaParameterProxy).NeedsCommit)
                    {
                        // Example: pending proxies A on device 1, B on device 2 and C on device 1
                        // with no batch open give a batch of A and C; B keeps NeedsCommit for the
                        // next Commit_.
                        if (m_pCommitDeviceGid == null ||
                            m_pCommitDeviceGid.Equals(pIotaParameterProxy.IotaGid))
                        {
                            m_pCommitDeviceGid = pIotaParameterProxy.IotaGid;

                            DirectoryEntry pL_DirectoryEntry = new DirectoryEntry();

                            pL_DirectoryEntry.Path = (pIotaParameterProxy as IotaParameterProxy).Path;
                            pL_DirectoryEntry.Attributes = new Dictionary<string, GuiClr.Iotas.Iota>();
                            pL_DirectoryEntry.Attributes["val"] = (pIotaParameterProxy as IotaParameterProxy).Value;

                            pUpdateList.Add(pL_DirectoryEntry);

                            (pIotaParameterProxy as IotaParameterProxy).NeedsCommit = false;
                        }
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

        /// <summary>
        /// Same steps as the base overload, but the new proxy is a GidIotaParameterProxy carrying
        /// deviceGid.
        /// </summary>
        protected override bool AttachToDirectory_(ref IotaParameterProxy pIotaParameterProxy, string pDirectoryPath, bool bReadOnly,
                                                   DeviceGid deviceGid)
        {
            if (string.IsNullOrEmpty(pDirectoryPath))
                return false;

            if (!CreateVC_())
                return false;

            if (pIotaParameterProxy != null)
            {
                ReleaseProxy_(pIotaParameterProxy);
            }

            GidIotaParameterProxy pProxy;
            DirectorySetupVC pDirectoryViewVC = bReadOnly ? m_pReadDirectoryViewVC : m_pWriteDirectoryViewVC;

            pProxy = new GidIotaParameterProxy(deviceGid, pDirectoryViewVC, pDirectoryPath, m_bImmediateSubmit);
            pIotaParameterProxy = pProxy;

            if (bReadOnly)
                m_readIotaParameterProxiesList.Add(pProxy);
            else
                m_writeIotaParameterProxiesList.Add(pProxy);

            return true;
        }

        /// <summary>
        /// Control version of the override above: replaces the control's proxy with a
        /// GidIotaParameterProxy for deviceGid and keeps the lists and control map in step.
        /// </summary>
        protected override bool AttachToDirectory_(IDirectorySetupPageControl pPageControl, string pDirectoryPath, bool bReadOnly,
                                                   DeviceGid deviceGid)
        {
            if (pPageControl == null)
                return false;

            if (string.IsNullOrEmpty(pDirectoryPath))
                return false;

            if (!CreateVC_())
                return false;

            if (pPageControl.DirectoryProxy != null)
            {
                IotaParameterProxy proxyToDelete = pPageControl.DirectoryProxy;
                m_pIotaControlDict.Remove(proxyToDelete);
                ReleaseProxy_(proxyToDelete);
            }

            DirectorySetupVC pDirectoryViewVC = bReadOnly ? m_pReadDirectoryViewVC : m_pWriteDirectoryViewVC;

            pPageControl.DirectoryProxy = new GidIotaParameterProxy(deviceGid, pDirectoryViewVC, pDirectoryPath, m_bImmediateSubmit);

            if (bReadOnly)
            {
                m_readIotaParameterProxiesList.Add(pPageControl.DirectoryProxy);
            }
            else
            {
                if (pPageControl is System.Windows.Forms.Control)
                    m_pIotaControlDict.Add(pPageControl.DirectoryProxy, pPageControl);

                m_writeIotaParameterProxiesList.Add(pPageControl.DirectoryProxy);
            }

            return true;
        }

        #endregion //Protected Implementation

        protected override void OnVCCommitDone_(uint commitId, string commitStrId, EagleClr.Result result)
        {
            // The device is cleared before Commit_ so that the next commit can start a batch for
            // another device; the base handler runs last.
            m_pCommitDeviceGid = null;
            Commit_(m_bCloseOnCommit, false);

            base.OnVCCommitDone_(commitId, commitStrId, result);
        }
    }
}
