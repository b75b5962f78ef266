/*
 * Wraps a native webhook id block in the managed Gid hierarchy. The handle owns the pointer and
 * frees it from its finalizer, the cluster layer exposes a cluster id property, and the leaf
 * reports its type and whether the id is empty.
 */
using System;
using System.Runtime.ExceptionServices;

namespace GuiClr.App
{
    public unsafe class WebhookGidHandle : Gid
    {
        private CmnSys.WebhookGidInterop* m_gid;

        protected unsafe WebhookGidHandle(CmnSys.WebhookGidInterop* id)
        {
            // The pointer is taken unchecked, and this object owns the block from here on.
            m_gid = id;
        }

        ~WebhookGidHandle()
        {
            Dispose(false);
        }

        private void FreeNative()
        {
            CmnSys.WebhookGidInterop* pGid = m_gid;
            if (pGid != null)
            {
                pGid->Destruct();
                // The block is destructed before its 16 bytes are freed, so the destructor works
                // on live memory.
                Module1.delete(pGid, 16ul);
            }
        }

        public CmnSys.WebhookGidInterop* NativeGid
        {
            get
            {
                return m_gid;
            }
        }

        protected override CmnSys.Gid* NativeBaseGid_
        {
            get
            {
                return m_gid->GetBase()->AsGid();
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Only the finalizer, which passes false, frees the block.
            if (!disposing)
            {
                FreeNative();
            }
        }
    }

    public unsafe class ClusterWebhookGid : WebhookGidHandle
    {
        public override ClusterGid ToClusterGid
        {
            get;
        }

        public ClusterWebhookGid(CmnSys.WebhookGidInterop* id) : base(id)
        {

        }
    }

    public unsafe class WebhookGid : ClusterWebhookGid
    {
        public WebhookGid(CmnSys.WebhookGidInterop* id) : base(id)
        {

        }
        public override GidType Type
        {
            get
            {
                return GidType.Webhook;
            }
        }

        public bool IsEmpty
        {
            get
            {
                // Empty only if both halves are empty; one half with a value is enough to make the
                // id non-empty.
                return NativeGid->GetHigh().IsEmpty() && NativeGid->GetLow().IsEmpty();
            }
        }
    }
}
