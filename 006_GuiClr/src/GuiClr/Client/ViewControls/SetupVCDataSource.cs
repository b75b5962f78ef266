using EagleClr;
using GuiClr.App;

namespace GuiClr.Client.ViewControls
{
    /// <summary>
    /// Lets a setup view control (ISetupVC) serve a 021 setup page as its data source
    /// (GuiClr.App.ISetupDataSource): the control's page states and commit results in the data
    /// source's terms. RulesVC and ScheduleVC hold one each.
    /// </summary>
    internal sealed class SetupVCDataSource
    {
        private readonly ISetupVC m_vc;
        private SetupDataSourceStateHandler m_pageStateChanged;
        private ResultHandler m_commitDone;

        public SetupVCDataSource(ISetupVC vc)
        {
            m_vc = vc;
        }

        /// <summary>
        /// The states the older SetupPage tells apart: disabled while loading, a pending commit
        /// while saving, an explicit commit while there are changes to send; any other is ready.
        /// </summary>
        public static SetupDataSourceState ToState(CmnClient.SetupPageState_t state)
        {
            switch (state)
            {
                case CmnClient.SetupPageState_t.SPS_Disabled:
                    return SetupDataSourceState.Loading;
                case CmnClient.SetupPageState_t.SPS_PendingCommit:
                    return SetupDataSourceState.Committing;
                case CmnClient.SetupPageState_t.SPS_ExplicitCommit:
                    return SetupDataSourceState.ChangesPending;
                default:
                    return SetupDataSourceState.Locked;
            }
        }

        public SetupDataSourceState State
        {
            get { return ToState(m_vc.GetSetupPageState()); }
        }

        public Error Error
        {
            get { return (Error)m_vc.GetSetupPageError(); }
        }

        public event SetupDataSourceStateHandler PageStateChanged
        {
            add
            {
                if (m_pageStateChanged == null)
                    m_vc.PageStateChanged += OnPageStateChanged_;
                m_pageStateChanged += value;
            }
            remove
            {
                m_pageStateChanged -= value;
                if (m_pageStateChanged == null)
                    m_vc.PageStateChanged -= OnPageStateChanged_;
            }
        }

        public unsafe event ResultHandler CommitDone
        {
            add
            {
                if (m_commitDone == null)
                    m_vc.CommitDone += OnCommitDone_;
                m_commitDone += value;
            }
            remove
            {
                m_commitDone -= value;
                if (m_commitDone == null)
                    m_vc.CommitDone -= OnCommitDone_;
            }
        }

        private void OnPageStateChanged_(object sender, CmnClient.SetupPageState_t state)
        {
            SetupDataSourceStateHandler handler = m_pageStateChanged;
            if (handler != null)
                handler(ToState(state));
        }

        /// <summary>
        /// The native result's answers sit in a native layout no file describes, so the commit is
        /// reported under its id with a result that holds no answers.
        /// </summary>
        private unsafe void OnCommitDone_(object sender, uint id, boost.NativeResultData* pResult)
        {
            ResultHandler handler = m_commitDone;
            if (handler != null)
                handler(id, id.ToString(), new Result());
        }
    }
}
