/*
 * The X key ends intercom activity on the selected image panel. It hangs up a connected call,
 * ignores a ringing one, and does nothing when there is no session.
 */
using System.Windows.Input;

using GuiClr.App;
using GuiClr.ImagePanel;

namespace GuiClr.ViewWindow 
{

    internal class VideoIntercomEndCallAction : ImagePanelAction
    {
        public VideoIntercomEndCallAction()
        {
            this.KeyShortcut = new Shortcut(Key.X);
        }

        public override void Execute(ImagePanel.ImagePanel panel)
        {
            // Panels without an intercom session ignore the key.
            if ( null != panel.VideoIntercomSession)
            {
                if ( panel.VideoIntercomSession.VideoIntercomOverlay is VideoIntercomOnCallOverlay )
                {
                    panel.VideoIntercomSession.HangUpCall();
                }

                // The overlay is read again after the hang-up branch, so each overlay type gets
                // its own call.
                if ( panel.VideoIntercomSession.VideoIntercomOverlay is VideoIntercomRingingOverlay )
                {
                    panel.VideoIntercomSession.IgnoreCall();
                }
            }
        }
    }
}
