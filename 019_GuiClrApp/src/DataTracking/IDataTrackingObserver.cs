/*
 * Receives the site and camera counts, the user privilege level and the site license tier as they
 * change.
 */
using GuiClr.App.Enums;

namespace GuiClr.App.DataTracking
{
    public interface IDataTrackingObserver
    {
        void SiteCountChanged(int siteCount);

        void CameraCountChanged(int cameraCount);

        void UserPrivilegeChanged(DataTrackingUserPrivilege privilegeLevel);

        void MaxSiteLicenseChanged(SiteLicenses siteLicense);
    }
}
