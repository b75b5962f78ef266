/*
 * On key down and key repeat, zooms the selected panel. Mechanical zoom cameras zoom continuously
 * at ZoomSpeed, and other panels call Zoom with the stored factor.
 */
using System.Windows.Input;

using GuiClr.App;
using GuiClr.ImagePanel;

namespace GuiClr.ViewWindow 
{
    internal class ImagePanelStartZoomAction : ImagePanelAction
    {
        public ImagePanelStartZoomAction( Key key, float z )
        {
            this.KeyShortcut    = new Shortcut( key, KeyEventType.OnKeyDown | KeyEventType.OnKeyRepeat );
            m_z = z;
        }

        public override void Execute( ImagePanel.ImagePanel imagePanel )
        {
            MechanicalPtzState state = imagePanel.MechanicalPtzState;

            if ( null != state && state.PtzCapabilities.HasFlag( MechanicalPtz.PtzCaps.Zoom ) )
            {
                // A factor below 1 maps to +1 and any other factor to -1, scaled by ZoomSpeed. For
                // example, 0.8 on a 0.5-speed device gives 0.5, and 1.25 gives -0.5.
                float z = m_z < 1 ? 1 : -1;
                state.ContinuousZoom( z * ZoomSpeed );
                return;
            }

            imagePanel.Zoom( 0.5f, 0.5f, m_z );
        }

        private float m_z;
    }
}
