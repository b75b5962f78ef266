using System.Windows.Input;

using GuiClr.ImagePanel;
using GuiClr.App;

namespace GuiClr.ViewWindow 
{
    /// <summary>
    /// On key release, sends a zero continuous zoom speed to panels with mechanical zoom; other
    /// panels get no stop call.
    /// </summary>
    class ImagePanelStopZoomAction : ImagePanelAction
    {
        public ImagePanelStopZoomAction( Key key )
        {
            this.KeyShortcut    = new Shortcut( key, KeyEventType.OnKeyUp );
        }

        public override void Execute( ImagePanel.ImagePanel imagePanel )
        {
            MechanicalPtzState state = imagePanel.MechanicalPtzState;

            if ( null != state && state.PtzCapabilities.HasFlag( MechanicalPtz.PtzCaps.Zoom ) )
            {
                state.ContinuousZoom( 0 );
            }
        }
    }
}
