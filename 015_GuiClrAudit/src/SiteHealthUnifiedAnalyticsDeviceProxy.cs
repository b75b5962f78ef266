/*
 * Site-health device row for a unified analytics device, built through either base constructor. It
 * overrides three base hooks, each reading one detection setting from an Iota into its enabled
 * flag through LoadPropertyValueFromIota_ with a string key per setting. The camera capability
 * hook is left empty.
 */
using EagleClr;
using GuiClr;
using GuiClr.Iotas;
using GuiClr.App;

namespace GuiClr.Audit
{
    public class SiteHealthUnifiedAnalyticsDeviceProxy : SiteHealthDeviceProxyBase
    {
        public SiteHealthUnifiedAnalyticsDeviceProxy(IRootInfo info, bool bSupportsDeviceLongFailed)
            : base(info, bSupportsDeviceLongFailed)
        {
        }

        public SiteHealthUnifiedAnalyticsDeviceProxy(IEntityInfo entityInfo, IRootInfo rootInfo, bool bSupportsDeviceLongFailed) 
            : base(entityInfo, rootInfo, bSupportsDeviceLongFailed)
        {

        }

        protected override void HandleFaceMaskDetection_(Iota value)
        {
            FaceMaskDetectionEnabled = LoadPropertyValueFromIota_(value, "ServerStatusAuditPanelCamerasAnalyticSettingsFaceMaskDetection");
        }

        protected override void HandleWeaponDetection_(Iota value)
        {
            WeaponDetectionEnabled = LoadPropertyValueFromIota_(value, "ServerStatusAuditPanelCamerasAnalyticSettingsWeaponDetection");
        }

        protected override void HandleFaceMatch_(Iota value)
        {
            FaceMatchingEnabled = LoadPropertyValueFromIota_(value, "ServerStatusAuditPanelCamerasAnalyticSettingsFaceMatching");
        }

        /// <summary>
        /// Empty override, so this type does nothing with the camera entity info it is given.
        /// </summary>
        protected override void LoadEntityInfoCaps_(IEntityInfoCamera entityInfoCamera)
        {
        }
    }
}
