/*
 * On key release, stops continuous pan-tilt by sending zero speeds, but only for panels with
 * mechanical pan-tilt; other panels get no stop call.
 */
using System.Windows.Input;

using GuiClr.App;
using GuiClr.ImagePanel;

namespace GuiClr.ViewWindow 
{
    internal class ImagePanelStopPanAction : ImagePanelAction
    {
        public ImagePanelStopPanAction( Key key )
        {
            this.KeyShortcut    = new Shortcut( key, KeyEventType.OnKeyUp );
        }

        public override void Execute( ImagePanel.ImagePanel imagePanel )
        {
            MechanicalPtzState state = imagePanel.MechanicalPtzState;

            // Matches the capability test in ImagePanelStartPanAction, so only motion that action
            // started is stopped.
            if( null != state && state.PtzCapabilities.HasFlag( MechanicalPtz.PtzCaps.PanTilt ) )
            {
                state.ContinuousPanTilt(0, 0);
            }
        }
    }
}
