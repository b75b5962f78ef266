/*
 * Restricts image panel actions to PTZ streams. Execute continues only when the selected panel is
 * in PTZ stream mode and the state manager reports the switch-to-PTZ zoom state. It then finds the
 * PTZ entity that controls that camera and passes it to an overridable Execute(EntityInfoPtz).
 */
using GuiClr.App;
using GuiClr.ImagePanel;

namespace GuiClr.ViewWindow
{
    internal class ImagePanelPtzAction : ImagePanelAction
    {
        /// <summary>
        /// Scans the entities under the selected panel's root device and returns the first PTZ
        /// entity whose controlling camera is the panel's device. It returns null when no panel is
        /// selected or nothing matches.
        /// </summary>
        protected EntityInfoPtz EntityInfoPtz_
        {
            get
            {
                EntityInfoPtz eip = null;
                ImagePanel.ImagePanel imagePanel = SelectedImagePanel_;
                if( null != imagePanel )
                {
                    // Reading SelectedImagePanel_ again repeats the selection check and updates
                    // ZoomSpeed once more.
                    DeviceGid deviceId = SelectedImagePanel_.DeviceId;
                    foreach( IEntityInfo ei in GuiManager.Instance.SystemCatalog.GetEntities(imagePanel.DeviceId.ToRootDeviceGid) )
                    {
                        if( EntityInfoType.Ptz == ei.EntityType )
                        {
                            EntityInfoPtz controllingEip = ei as EntityInfoPtz;
                            // The as-cast assumes that every entity whose type is Ptz is an
                            // EntityInfoPtz.
                            if(controllingEip.ControllingCameraId == deviceId)
                            {
                                eip = controllingEip;
                                break;
                            }
                        }
                    }
                }
                return eip;
            }
        }

        /////////////////////////////////////////////////////////////////////////
        public override void Execute()
        {
	        ImagePanel.ImagePanel imagePanel = SelectedImagePanel_;

            if( null == imagePanel
            ||  ( (StreamMode)imagePanel.StreamMode != StreamMode.Ptz )
            ||  ( GuiManager.Instance.GetStateManager().GetZoomState() != ZoomState_t.SwitchToPTZStream ) )
            {
                return;
            }

            // If no controlling PTZ entity exists, the command is skipped without notice.
            EntityInfoPtz eip = EntityInfoPtz_;
            if( null != eip )
            {
                Execute( eip );
            }
        }

        public virtual void Execute( EntityInfoPtz eip )
        {
        }
    }
}
