using GuiClr.App;

namespace GuiClr.Setup
{
    /// <summary>
    /// What a setup page's state means for its view (SetupPage, DirectorySetupPage): loading
    /// shows the loading overlay, saving the saving overlay, and only a loaded page with no
    /// request under way can be edited.
    /// </summary>
    public static class SetupDataSourceOps
    {
        public static bool IsSetupPageLoading(SetupDataSourceState state)
        {
            return state == SetupDataSourceState.Loading || state == SetupDataSourceState.AcquiringLock;
        }

        public static bool IsSetupPageSaving(SetupDataSourceState state)
        {
            return state == SetupDataSourceState.Committing || state == SetupDataSourceState.Reverting;
        }

        public static bool IsSetupPageEnabled(SetupDataSourceState state)
        {
            return state == SetupDataSourceState.Locked || state == SetupDataSourceState.ChangesPending;
        }
    }
}
