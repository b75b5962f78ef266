/*
 * An abstract base for setup view controls: subclasses supply commit, revert, restore-defaults and
 * error reporting. The base caches the page state and the pending-commit and pending-revert flags.
 * Subclasses update these through the protected callbacks, which also raise PageStateChanged.
 */
using System;

namespace GuiClr.Client.ViewControls
{
    //////////////////////////////////////////////////////////////////////////

    public abstract class SetupViewControl3 : NativeHandles.ControlModelBase, ISetupVC
    {
        // The setup requests each view control sends to its native model (abstract here, as the
        // interface leaves them to the concrete controls).
        public abstract void CommitChanges(bool bIgnoreNonErrorResults);

        public abstract void RevertChanges();

        public abstract void RestoreDefaults();

        public abstract int GetSetupPageError();

        /// <summary>
        /// Returns the cached state, which stays NotApplyable until PageStateChangedCb_ runs.
        /// </summary>
        public virtual CmnClient.SetupPageState_t GetSetupPageState()
        {
            return m_setupPageState;
        }

        public virtual bool IsPendingCommit()
        {
            return m_isPendingCommit;
        }

        public virtual bool IsPendingRevert()
        {
            return m_isPendingRevert;
        }
        
        // ////////////////////////////////////////////////////////////

        public virtual event VoidHandler Edited;

        protected virtual void raise_Edited()
        {
            // Copying to a local keeps an unsubscribe between the check and the call from leaving
            // a null handler.
            VoidHandler handler = Edited;
            if (handler != null)
            {
                handler();
            }
        }

        public virtual event SetupPageStateHandler PageStateChanged;

        protected virtual void raise_PageStateChanged(Object value0, CmnClient.SetupPageState_t value1)
        {
            SetupPageStateHandler handler = PageStateChanged;

            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        public virtual event ResultIdHandler CommitDone;
        
        // ////////////////////////////////////////////////////////////
        
        protected void PageStateChangedCb_(CmnClient.SetupPageState_t setupPageState)
        {
            // Stored before the event is raised, so handlers that call GetSetupPageState see the
            // new state.
            m_setupPageState = setupPageState;
            this.raise_PageStateChanged(this, setupPageState);
        }

        protected void RevertDoneCb_(uint revertId)
        {
            // Only a revert whose id matches m_savingId clears the pending flag; other ids are
            // ignored.
            if (revertId == m_savingId)
            {
                m_isPendingRevert = false;
            }
        }

        // ////////////////////////////////////////////////////////////
        
        CmnClient.SetupPageState_t m_setupPageState = CmnClient.SetupPageState_t.NotApplyable;
        bool m_isPendingCommit = false;
        bool m_isPendingRevert = false;
        uint m_savingId = 0;
    }

    //////////////////////////////////////////////////////////////////////////
}
