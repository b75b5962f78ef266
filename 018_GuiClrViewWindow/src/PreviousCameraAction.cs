/*
 * Selects the camera above the current one in the device selection and promotes its image panel.
 * It is triggered by the Divide and Subtract shortcut.
 */
using System.Windows.Input;
using GuiClr.App;
using GuiClr.ImagePanel;

namespace GuiClr.ViewWindow
{
    /// <summary>
    ///     An action that promotes the camera directly above the selected camera.
    /// </summary>
    public class PreviousCameraAction : InputAction
    {
        #region Life Cycle

        public PreviousCameraAction()
        {
            KeyShortcut = new Shortcut(Key.Divide, Key.Subtract, KeyEventType.KeyUp, KeyEventType.KeyDown);
            ActionType = InputActionType.PreviousCamera;
        }

        #endregion

        #region Public Interface

        public override void Execute()
        {
            var gid = GuiManager.Instance.DeviceSelectionManager.FindPreviousCamera();

            // With no previous camera, nothing is selected.
            if (gid == (Gid)null) return;

            ViewWindowOps.SelectImagePanel(gid, GuiManager.Instance, new ImagePanelFactory());
        }

        #endregion
    }
}
