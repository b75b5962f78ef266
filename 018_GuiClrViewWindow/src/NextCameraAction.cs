/*
 * Binds a Divide and Add key shortcut to the next-camera action. Running it asks the device
 * selection manager for the next camera and selects that camera's image panel, doing nothing when
 * no camera is found.
 */
using System.Windows.Input;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.ImagePanel;

namespace GuiClr.ViewWindow
{
	/// <summary>
	/// This class defines the Next Camera hotkey.
	/// </summary>
	public class NextCameraAction : InputAction
	{
		public NextCameraAction()
		{
			KeyShortcut = new Shortcut(Key.Divide, Key.Add, KeyEventType.Released, KeyEventType.Pressed);
			ActionType = InputActionType.NextCamera;
		}

		public override void Execute()
		{
			DeviceGid dgid = GuiManager.Instance.DeviceSelectionManager.FindNextCamera();
			if (dgid == null)
				return;

			ViewWindowOps.SelectImagePanel(dgid, GuiManager.Instance, new ImagePanelFactory());
		}
	}
}
