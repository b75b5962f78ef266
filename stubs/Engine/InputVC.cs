// Stand-in for the native client engine's input model behind GuiClr.App.InputVC (the engine is a
// host program that is not rebuilt here; see README). The engine read the joysticks and shuttle
// devices and raised moves, zooms, playback and actions; this machine has none attached, so the
// model is created and holds no callbacks, and no input event is raised.
using NativeLayouts;

namespace GuiClr.App
{
    public partial class InputVC
    {
        protected override unsafe OpaqueBlock16_063* CreateModel_(OpaqueBlock16_063* pBlock)
        {
            return pBlock;
        }

        protected override void AttachCbs_()
        {
        }

        /// <summary>
        /// The lights that are on. The engine lit them on the attached controllers; with none
        /// attached they are only held.
        /// </summary>
        private readonly System.Collections.Generic.HashSet<InputFeedback> m_feedbackOn = new System.Collections.Generic.HashSet<InputFeedback>();

        public void SetInputFeedback(InputFeedback feedback, bool bOn)
        {
            if (bOn) m_feedbackOn.Add(feedback); else m_feedbackOn.Remove(feedback);
        }
    }
}
