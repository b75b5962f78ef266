/*
 * On key down and key repeat, pans the selected image panel by the stored x and y offsets. When
 * the panel has a mechanical PTZ state with pan-tilt, it drives the camera continuously instead,
 * at half speed in the direction of each offset's sign.
 */
using System.Windows.Input;

using GuiClr.App;
using GuiClr.ImagePanel;

namespace GuiClr.ViewWindow 
{
    internal class ImagePanelStartPanAction : ImagePanelAction
    {
        public ImagePanelStartPanAction( Key key, float x, float y )
        {
            this.KeyShortcut    = new Shortcut( key, KeyEventType.OnKeyDown | KeyEventType.OnKeyRepeat );
            m_x = x;
            m_y = y;
        }

        public override void Execute( ImagePanel.ImagePanel imagePanel )
        {
            MechanicalPtzState state = imagePanel.MechanicalPtzState;

            if( null != state && state.PtzCapabilities.HasFlag(MechanicalPtz.PtzCaps.PanTilt))
            {
                // Only each offset's sign survives: an x of 0.2 becomes 1 and then 0.5 after
                // scaling, and a y of -3 becomes -1 and then -0.5.
                float x = m_x > 0 ? 1 : m_x < 0 ? -1 : 0;
                float y = m_y > 0 ? 1 : m_y < 0 ? -1 : 0;
                state.ContinuousPanTilt(x * 0.5f, y * 0.5f);
                return;
            }
            // Panels without mechanical pan-tilt get the raw offsets, with both flags set to true.
            imagePanel.Pan( m_x, m_y, true, true );
        }

        private float m_x;
        private float m_y;
    }
}
