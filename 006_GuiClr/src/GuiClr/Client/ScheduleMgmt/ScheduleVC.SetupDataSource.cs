using EagleClr;
using GuiClr.App;
using GuiClr.Client.ViewControls;

namespace GuiClr.Client.ScheduleMgmt
{
    /// <summary>
    /// ScheduleVC as a 021 setup page's data source (ExternalNotificationSetup adds it): a submit is a
    /// commit; states, errors and commit results come through SetupVCDataSource.
    /// </summary>
    public partial class ScheduleVC : ISetupDataSource
    {
        private SetupVCDataSource m_dataSource;

        private SetupVCDataSource DataSource_
        {
            get { return m_dataSource ?? (m_dataSource = new SetupVCDataSource(this)); }
        }

        void ISetupDataSource.SubmitChanges(bool bIgnoreNonErrorResults)
        {
            CommitChanges(bIgnoreNonErrorResults);
        }

        SetupDataSourceState ISetupDataSource.State { get { return DataSource_.State; } }
        Error ISetupDataSource.Error { get { return DataSource_.Error; } }
        bool ISetupDataSource.IsPendingCommit { get { return IsPendingCommit(); } }
        bool ISetupDataSource.IsPendingRevert { get { return IsPendingRevert(); } }

        event ResultHandler ISetupDataSource.CommitDone
        {
            add { DataSource_.CommitDone += value; }
            remove { DataSource_.CommitDone -= value; }
        }

        event SetupDataSourceStateHandler ISetupDataSource.PageStateChanged
        {
            add { DataSource_.PageStateChanged += value; }
            remove { DataSource_.PageStateChanged -= value; }
        }
    }
}
