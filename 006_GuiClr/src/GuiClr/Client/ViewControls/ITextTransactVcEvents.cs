/*
 * Implements the state side of ISetupVC on top of ViewModelHost and leaves the commit, revert,
 * defaults and error requests abstract. Native callbacks report back through PageStateChangedCb_
 * and RevertDoneCb_, which update cached fields that the getters return. The page-state callback
 * also raises PageStateChanged with this object as the sender. The reference counting that
 * ISetupVC asks for comes from the inherited ViewModelHost members.
 */
using System;
using System.Runtime.InteropServices;

namespace GuiClr.Client.ViewControls
{
    public abstract class ITextTransactVcEvents : NativeHandles.ViewModelHost, ISetupVC
    {
        // The setup requests each view control sends to its native model (abstract here, as the
        // interface leaves them to the concrete view controls).
        public abstract void CommitChanges([MarshalAs(UnmanagedType.U1)] bool bIgnoreNonErrorResults);

        public abstract void RevertChanges();

        public abstract void RestoreDefaults();

        public abstract int GetSetupPageError();

        public ITextTransactVcEvents()
        {
            m_setupPageState = default(CmnClient.SetupPageState_t);
            m_isPendingCommit = false;
            m_isPendingRevert = false;
            m_savingId = 0u;
        }

        public virtual CmnClient.SetupPageState_t GetSetupPageState()
        {
            return m_setupPageState;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsPendingCommit()
        {
            return m_isPendingCommit;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsPendingRevert()
        {
            return m_isPendingRevert;
        }

        public virtual event VoidHandler Edited;
        public virtual event SetupPageStateHandler PageStateChanged;
        public virtual event ResultIdHandler CommitDone;

        protected virtual void raise_Edited()
        {
            // Copying the delegate to a local first means that a handler removed on another thread
            // between the check and the call cannot turn the call into a null invoke.
            VoidHandler raiseEvent = this.Edited;
            if (raiseEvent != null)
            {
                raiseEvent();
            }
        }

        protected virtual void raise_PageStateChanged(object value0, CmnClient.SetupPageState_t value1)
        {
            SetupPageStateHandler raiseEvent = this.PageStateChanged;
            if (raiseEvent != null)
            {
                raiseEvent(value0, value1);
            }
        }

        protected void PageStateChangedCb_(CmnClient.SetupPageState_t setupPageState)
        {
            // The cache is updated before the event is raised, so a handler that calls
            // GetSetupPageState sees the new state.
            m_setupPageState = setupPageState;

            raise_PageStateChanged(this, setupPageState);
        }

        protected void RevertDoneCb_(System.UInt32 revertId)
        {
            // Only a completion whose id matches m_savingId clears the pending flag; any other id
            // leaves it set.
            if (revertId == m_savingId)
            {
                m_isPendingRevert = false;
            }
        }

        private CmnClient.SetupPageState_t m_setupPageState;
        private bool m_isPendingCommit;
        private bool m_isPendingRevert;
        private System.UInt32 m_savingId;
    }

    public abstract class TextTransactSetupVCBase : ITextTransactVcEvents
    {
        public TextTransactSetupVCBase()
        {
        }
    }
}
