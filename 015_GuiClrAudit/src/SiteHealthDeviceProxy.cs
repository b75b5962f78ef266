using GuiClr.App;

namespace GuiClr.Audit
{
    /// <summary>
    /// The site health's row for a device of a server without unified analytics
    /// (SiteHealthServerProxy.CreateDeviceProxy_): the base's row as it stands. Its analytics
    /// columns come from the device's settings values, so the camera entity's capabilities add
    /// nothing it shows.
    /// </summary>
    public class SiteHealthDeviceProxy : SiteHealthDeviceProxyBase
    {
        public SiteHealthDeviceProxy(IRootInfo info, bool bSupportsDeviceLongFailed)
            : base(info, bSupportsDeviceLongFailed)
        {
        }

        public SiteHealthDeviceProxy(IEntityInfo entityInfo, IRootInfo rootInfo, bool bSupportsDeviceLongFailed)
            : base(entityInfo, rootInfo, bSupportsDeviceLongFailed)
        {
        }

        protected override void LoadEntityInfoCaps_(IEntityInfoCamera entityInfoCamera)
        {
        }
    }
}
