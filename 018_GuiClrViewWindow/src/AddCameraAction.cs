using System;
using System.Windows.Input;
using EagleClr;
using GuiClr.App;
using GuiClr.Base.Forms;
using GuiClr.ImagePanel;

namespace GuiClr.ViewWindow
{
	/// <summary>
	/// Keypad "/" asks for a camera's number (its logical id) and shows that camera: in the panel
	/// already showing it, else in an empty or the highest-priority panel (as the next and previous
	/// camera keys do).
	/// </summary>
	public class AddCameraAction : InputAction
	{
		public AddCameraAction()
		{
			KeyShortcut = new Shortcut(Key.Divide);
			ActionType = InputActionType.selectCamera;
		}

		public override void Execute()
		{
			// A prompt already open is cancelled so only one exists at a time.
			if (m_form != null)
				m_form.ProcessInput(InputAction_t.CANCEL);

			m_form = new InputPopupForm(k_maxDigits);
			m_form.InputResult += OnInputResult_;
			m_form.Title = Localization.GetString("SelectCameraTitle");
			m_form.FadeIn();
		}

		private bool OnInputResult_(InputPopupForm form, InputResult_t result, string input)
		{
			if (result == InputResult_t.ACCEPTED)
			{
				uint logicalId;
				DeviceGid camera = uint.TryParse(input, out logicalId)
					? GuiManager.Instance.DeviceSelectionManager.FindCameraByLogicalId(logicalId)
					: null;
				if (camera == null)
				{
					form.Error = Localization.GetString("SelectCameraNotFoundError") % input;
					return false;
				}
				ViewWindowOps.SelectImagePanel(camera, GuiManager.Instance, new ImagePanelFactory());
			}

			m_form = null;
			return true;
		}

		/// <summary>
		/// Logical ids are 32-bit, so ten digits at most.
		/// </summary>
		private const int k_maxDigits = 10;
		private InputPopupForm m_form;
	}
}
