/*
 * Command that shows the cameras linked to one door in a view panel. The constructor reads the
 * door's links once and marks the command available only when at least one exists. Executing wraps
 * each link target that is a DeviceGid as a camera client object and hands the set to the panel
 * helper.
 */
using System.Collections.Generic;
using System.Linq;
using EagleClr;
using GuiClr.App.Helpers;
namespace GuiClr.App
{
    public class ViewDoorLinkedDevicesCommand : Command
    {
        private ISystemCatalog m_systemCatalog;
        private IEnumerable<Link> m_doorLinks;
        private readonly ICameraInPanelHelper m_cameraInPanelHelper;

        public ViewDoorLinkedDevicesCommand(AccessControlGid accessControlGid,
            ICameraInPanelHelper cameraInPanelHelper,
            ISystemCatalog systemCatalog)
        {
            m_systemCatalog = systemCatalog ?? GuiManager.Instance.SystemCatalog;
            m_cameraInPanelHelper = cameraInPanelHelper ?? new CameraInPanelHelper();
            Text = EagleClr.Localization.GetString("SystemTreeDoorNodeViewLinkedDevices");
            Image = null;

            // Links are fetched once here, so link changes made after construction are not
            // reflected in Available or Execute_.
            m_doorLinks = m_systemCatalog.GetLinksWithSource(new LinkKey(accessControlGid, LinkType.LINK_USER2_TARGET_ACM));
            // A null result from the catalog counts as no links, leaving the command unavailable.
            Available = m_doorLinks?.Any() ?? false;
        }

        protected override void Execute_()
        {
            var clientRefObjects = new ClientRefObjects();
            // EmptyIfNull lets execution proceed even if the catalog returned null.
            foreach (Link link in m_doorLinks.EmptyIfNull())
            {
                DeviceGid deviceGid;
                // Targets that are not devices are skipped.
                if ((deviceGid = link.Target as DeviceGid) != null)
                {
                    var param = new ClientObjectDeviceParams(ClientObjectDeviceType_t.CLIENT_OBJECT_DEVICE_CAMERA);
                    var clientObject = new ClientRefObject(deviceGid, param);
                    clientRefObjects.objects.Add(clientObject);
                }
            }

            // The helper is called only when at least one camera was collected.
            if (clientRefObjects.objects.Any())
                m_cameraInPanelHelper.ShowClientRefObjectsInPanel(clientRefObjects, false);
        }
    }
}
