/*
 * Base setup data source whose public submit, commit, revert and restore calls forward to
 * overridable DoCommit_, DoRevert_ and DoRestoreDefaults_ hooks, which do nothing here. Subclasses
 * set the protected loading, committing and pending-changes flags. Each real change recomputes
 * State and raises PageStateChanged if the state moved.
 */
using EagleClr;

namespace GuiClr.App {
    public class SetupDataSource : ISetupDataSource {
        private bool m_bIsLoading;
        private bool m_bIsCommitting;
        private bool m_bHasPendingChanges;

        /// <summary>
        /// Starts Locked, the same value CalculateState_ gives when all three flags are false.
        /// </summary>
        private SetupDataSourceState m_state = SetupDataSourceState.Locked;

        public SetupDataSource() { }

        /// <summary>
        /// Submit and commit take the same path through DoCommit_.
        /// </summary>
        public void SubmitChanges(bool ignoreNonErrorResults) {
            DoCommit_();
        }

        public void CommitChanges(bool ignoreNonErrorResults) {
            DoCommit_();
        }

        public void RevertChanges() {
            DoRevert_();
        }

        public void RestoreDefaults() {
            DoRestoreDefaults_();
        }

        public SetupDataSourceState State { get { return m_state; } }
        public virtual Error Error { get { return 0; } }
        public virtual bool IsPendingCommit { get { return false; } }
        public bool IsPendingRevert { get { return false; } }

        public event ResultHandler CommitDone;
        /// <summary>
        /// Passes 0 as the first handler argument, along with the key and its result.
        /// </summary>
        protected void RaiseCommitDone_(string id, Result result) {
            if (CommitDone != null) {
                CommitDone(0, id, result);
            }
        }

        public event SetupDataSourceStateHandler PageStateChanged;

        public int IncreaseRefCount() {
            return 0;
        }

        public void DecreaseRefCount() {
        }

        public void Initialize() {
        }

        protected virtual void DoCommit_() {
        }

        protected virtual void DoRevert_() {
        }

        protected virtual void DoRestoreDefaults_() {
        }

        /// <summary>
        /// The setter returns early on an unchanged value, so CalculateState_ runs only on real
        /// transitions. The two flag setters below follow the same rule.
        /// </summary>
        protected bool HasPendingChanges_ {
            get { return m_bHasPendingChanges; }
            set {
                if (value == m_bHasPendingChanges)
                    return;
                m_bHasPendingChanges = value;
                CalculateState_();
            }
        }

        protected bool IsLoading_ {
            get { return m_bIsLoading; }
            set {
                if (value == m_bIsLoading)
                    return;
                m_bIsLoading = value;
                CalculateState_();
            }
        }

        protected bool IsCommitting_ {
            get { return m_bIsCommitting; }
            set {
                if (value == m_bIsCommitting)
                    return;
                m_bIsCommitting = value;
                CalculateState_();
            }
        }

        /// <summary>
        /// Priority is loading, then committing, then pending changes, with Locked when none is
        /// set. For example, committing with pending changes still gives Committing.
        /// PageStateChanged is raised only when the result differs from the stored state.
        /// </summary>
        private void CalculateState_() {
            SetupDataSourceState newState = SetupDataSourceState.Locked;

            if (m_bIsLoading) {
                newState = SetupDataSourceState.Loading;
            } else if (m_bIsCommitting) {
                newState = SetupDataSourceState.Committing;
            } else if (m_bHasPendingChanges) {
                newState = SetupDataSourceState.ChangesPending;
            }

            if (newState == m_state)
                return;
            m_state = newState;

            if (PageStateChanged != null) {
                PageStateChanged(m_state);
            }
        }
    }
}
