/*
 * Two enums: one names a site upgrade's status, and the other names the upgrade's selection and
 * result stages.
 */
namespace GuiClr.Forms
{
    public enum SiteUpgradeState
    {
        InProgress,
        Successful,
        Failed,
        None
    }

    public enum UpgradeState
    {
        UpgradeSelection,
        SiteSelection,
        UpgradeResult
    }


}
