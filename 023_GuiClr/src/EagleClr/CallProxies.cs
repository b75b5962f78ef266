using System.Windows.Forms;

namespace EagleClr
{
    // The halves of the call proxies that DirectoryViewVC.cs declares partial: each constructor keeps
    // its own copy of the native arguments (the caller's blocks may go as soon as it returns), and
    // Destruct_ frees those copies and drops the delegate, as the other proxies there do.

    sealed unsafe partial class DeviceMgmtCallProxy
    {
        public DeviceMgmtCallProxy(GuiClr.App.DeviceMgmtCbHandler pDelegate, Control pSynchronizationObject, CmnClient.DeviceMgmt.Service.DmResult_t* param1, DeviceMgmtNativeHandler* param2)
            : base(pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
            m_pParam1 = Module1.CopyNative(param1);
            m_pParam2 = Module1.CopyNative(param2);
        }
    }

    sealed unsafe partial class ClusterMgmtGidsCallProxy
    {
        public ClusterMgmtGidsCallProxy(GuiClr.App.ClusterMgmtGidsCbHandler pDelegate, Control pSynchronizationObject, int* param1, NativeLayouts.OpaqueBlock24_10* param2, ClusterMgmtGidsNativeHandler* param3)
            : base(pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
            m_pParam1 = Module1.CopyNative(param1);
            m_pParam2 = Module1.CopyNative(param2);
            m_pParam3 = Module1.CopyNative(param3);
        }

        /// <summary>
        /// The error is read at invoke time and passed by value, as ClusterMgmtCallProxy does.
        /// </summary>
        protected override void DoInvoke_()
        {
            this.m_pDelegate(*this.m_pParam1, this.m_pParam2, this.m_pParam3);
        }

        private void Destruct_()
        {
            Module1.ReleaseNative(ref this.m_pParam1);
            Module1.ReleaseNative(ref this.m_pParam2);
            Module1.ReleaseNative(ref this.m_pParam3);
            this.m_pDelegate = null;
        }
    }

    sealed unsafe partial class ClusterMgmtCallProxy
    {
        public ClusterMgmtCallProxy(GuiClr.App.ClusterMgmtCbHandler pDelegate, Control pSynchronizationObject, int* param1, int* param2, ClusterMgmtNativeHandler* param3)
            : base(pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
            m_pParam1 = Module1.CopyNative(param1);
            m_pParam2 = Module1.CopyNative(param2);
            m_pParam3 = Module1.CopyNative(param3);
        }

        private void Destruct_()
        {
            Module1.ReleaseNative(ref this.m_pParam1);
            Module1.ReleaseNative(ref this.m_pParam2);
            Module1.ReleaseNative(ref this.m_pParam3);
            this.m_pDelegate = null;
        }
    }

    sealed unsafe partial class RemoveSiteViewItemCallProxy
    {
        public RemoveSiteViewItemCallProxy(GuiClr.App.RemoveSiteViewItemCompletedCb pDelegate, Control pSynchronizationObject, CmnSys.Rpc.SiteViewItemRemoval* param1)
            : base(pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
            m_pParam1 = Module1.CopyNative(param1);
        }
    }

    sealed unsafe partial class AddSiteViewItemResultCallProxy
    {
        public AddSiteViewItemResultCallProxy(GuiClr.App.AddSiteViewItemResultHandler pDelegate, Control pSynchronizationObject, CmnSys.Rpc.AddSiteViewItemResultData* param1)
            : base(pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
            m_pParam1 = Module1.CopyNative(param1);
        }
    }

    sealed unsafe partial class TriggerMacroRpcCallProxy
    {
        public TriggerMacroRpcCallProxy(GuiClr.App.TriggerMacroRpcCompletedCb pDelegate, Control pSynchronizationObject, CmnSys.Rpc.fpy* param1)
            : base(pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
            m_pParam1 = (CmnSys.Rpc.TriggerMacroRpcResult_t*)Module1.CopyNative(param1);
        }
    }

    sealed unsafe partial class UpgradeResultCallProxy
    {
        public UpgradeResultCallProxy(GuiClr.App.UpgradeResultHandler pDelegate, Control pSynchronizationObject, CmnSys.Rpc.fpw* param1)
            : base(pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
            m_pParam1 = (CmnSys.Rpc.UpgradeResult_t*)Module1.CopyNative(param1);
        }
    }

    sealed unsafe partial class RemoveInstallerResultCallProxy
    {
        public RemoveInstallerResultCallProxy(GuiClr.App.RemoveInstallerResultHandler pDelegate, Control pSynchronizationObject, CmnSys.Rpc.InstallerRemoval* param1)
            : base(pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
            m_pParam1 = Module1.CopyNative(param1);
        }
    }

    sealed unsafe partial class ForgetClusterResultCallProxy
    {
        public ForgetClusterResultCallProxy(GuiClr.App.ForgetClusterResultHandler pDelegate, Control pSynchronizationObject, CmnSys.Nodes.ForgetClusterResult_t* param1)
            : base(pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
            m_pParam1 = Module1.CopyNative(param1);
        }

        private void Destruct_()
        {
            Module1.ReleaseNative(ref this.m_pParam1);
            this.m_pDelegate = null;
        }
    }

    sealed unsafe partial class SaveSharedPeerInfoResultCallProxy
    {
        public SaveSharedPeerInfoResultCallProxy(GuiClr.App.SaveSharedPeerInfoResultHandler pDelegate, Control pSynchronizationObject, CmnSys.Nodes.SaveSharedPeerInfoResult_t* param1)
            : base(pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
            m_pParam1 = Module1.CopyNative(param1);
        }

        private void Destruct_()
        {
            Module1.ReleaseNative(ref this.m_pParam1);
            this.m_pDelegate = null;
        }
    }

    sealed unsafe partial class ViewRequestResultCallProxy
    {

        private void Destruct_()
        {
            Module1.ReleaseNative(ref this.m_pParam1);
            Module1.ReleaseNative(ref this.m_pParam2);
            this.m_pDelegate = null;
        }
    }
}
