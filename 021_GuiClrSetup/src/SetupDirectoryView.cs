using EagleClr;
using GuiClr.App;
using GuiClr.Directory;

namespace GuiClr.Setup
{
    /// <summary>
    /// An editable directory view that a setup page opens beside its own (DirectorySetupPage's
    /// CreateNewView_) and counts among its data sources: it loads until the view opens, a submit
    /// or commit sends what is staged and reports the directory's answers through CommitDone, a
    /// revert asks for the stored values again. The page's last release disposes it.
    /// </summary>
    public class SetupDirectoryView : DirectoryView, ISetupDataSource
    {
        private SetupDataSourceState m_state = SetupDataSourceState.Loading;
        private Error m_error;
        private int m_refCount;

        public SetupDirectoryView(ClusterGid clusterGid)
            : base(clusterGid)
        {
        }

        public SetupDirectoryView(ServerGid serverGid)
            : base(serverGid)
        {
        }

        public event ResultHandler CommitDone;
        public event SetupDataSourceStateHandler PageStateChanged;

        public SetupDataSourceState State { get { return m_state; } }
        public Error Error { get { return m_error; } }
        public bool IsPendingCommit { get { return m_state == SetupDataSourceState.Committing; } }
        public bool IsPendingRevert { get { return false; } }

        public void Initialize()
        {
        }

        public void SubmitChanges(bool bIgnoreNonErrorResults)
        {
            SetState_(SetupDataSourceState.Committing);
            Submit(OnRequestDone_);
        }

        public void CommitChanges(bool bIgnoreNonErrorResults)
        {
            SetState_(SetupDataSourceState.Committing);
            Commit(OnRequestDone_);
        }

        public void RevertChanges()
        {
            Revert();
        }

        public void RestoreDefaults()
        {
        }

        public int IncreaseRefCount()
        {
            return ++m_refCount;
        }

        public void DecreaseRefCount()
        {
            if (--m_refCount == 0)
                Dispose();
        }

        /// <summary>
        /// The view is ready once it opened; a failed open leaves it failed to load.
        /// </summary>
        protected override void ViewOpenResult_(object value, Error err)
        {
            m_error = err;
            SetState_(ErrorUtil.IsFailure(err) ? SetupDataSourceState.LoadingFailed : SetupDataSourceState.Locked);
            base.ViewOpenResult_(value, err);
        }

        private void OnRequestDone_(ViewRequestResult result)
        {
            m_error = result.Error;
            var answers = new Result();
            foreach (Result pathResult in result.Results.Values)
                answers.AddResults(pathResult);
            SetState_(SetupDataSourceState.Locked);
            CommitDone?.Invoke(0, null, answers);
        }

        private void SetState_(SetupDataSourceState state)
        {
            if (state == m_state)
                return;
            m_state = state;
            PageStateChanged?.Invoke(state);
        }
    }
}
