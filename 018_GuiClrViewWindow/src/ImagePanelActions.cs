/*
 * Builds one fixed set of image-panel input actions and hands each of them to the application's
 * input manager. Register fills a static list with several kinds of actions: media, recording,
 * alarm and door actions; keyboard pan and zoom pairs; PTZ iris, focus, auxiliary, preset and menu
 * actions; and many PTZ joystick commands identified only by an InputActionType. It then walks
 * that list in order and registers every entry with the manager taken from GuiManager. The three
 * constants set the step sizes that the pan and zoom actions receive.
 */
using System;
using System.Collections.Generic;

using GuiClr.App;

namespace GuiClr.ViewWindow
{
	/// <summary>
	/// Class for registering the image panel actions.
	/// </summary>
	public class ImagePanelActions
	{
		/// <summary>
		/// Creates the image panel actions and registers them with the input manager.
		/// </summary>
		public static void Register()
		{
			// The list is rebuilt and reassigned each time Register runs, so every call creates
			// new action objects. The pan, zoom, iris and focus controls come in pairs that share
			// one key: a start action that carries the step or direction, and a stop action that
			// carries only the key. Several keys give the same motion; for example, Left and
			// NumPad4 both start a pan of (-0.05, 0). Home opens the iris and End passes false,
			// while Insert focuses forward and Delete passes false. The instant replay keys
			// OemComma, OemPeriod and Oem2 map to 30, 60 and 90 seconds.
			ms_actions = new List<InputAction> {
				new SnapshotAction(),
				new ToggleListenAction(),
				new SpeakStartAction(),
				new SpeakStopAction(),
				new VideoIntercomEndCallAction(),
				new ToggleManualRecordingAction(),
				new TriggerDigitalOutputAction(),
				new AckAlarmAction(),
				new InstantReplayAction(System.Windows.Input.Key.OemComma, InputActionType.IA_RECORD_INSTANT_REPLAY_30, TimeSpan.FromSeconds(30)),
				new InstantReplayAction(System.Windows.Input.Key.OemPeriod, InputActionType.IA_RECORD_INSTANT_REPLAY_60, TimeSpan.FromSeconds(60)),
				new InstantReplayAction(System.Windows.Input.Key.Oem2, InputActionType.IA_RECORD_INSTANT_REPLAY_90, TimeSpan.FromSeconds(90)),
				new AudioStartAction(),
				new AudioMidAction(),
				new AudioStopAction(),
				new ImageTextTransactionPanelAction(),
				// pan
				new ImagePanelStartPanAction(System.Windows.Input.Key.Left, -k_keyboardPanPct, 0.0f),
				new ImagePanelStopPanAction(System.Windows.Input.Key.Left),
				new ImagePanelStartPanAction(System.Windows.Input.Key.NumPad4, -k_keyboardPanPct, 0.0f),
				new ImagePanelStopPanAction(System.Windows.Input.Key.NumPad4),
				new ImagePanelStartPanAction(System.Windows.Input.Key.Up, 0.0f, -k_keyboardPanPct),
				new ImagePanelStopPanAction(System.Windows.Input.Key.Up),
				new ImagePanelStartPanAction(System.Windows.Input.Key.NumPad8, 0.0f, -k_keyboardPanPct),
				new ImagePanelStopPanAction(System.Windows.Input.Key.NumPad8),
				new ImagePanelStartPanAction(System.Windows.Input.Key.Right, 0.0f+k_keyboardPanPct, 0.0f),
				new ImagePanelStopPanAction(System.Windows.Input.Key.Right),
				new ImagePanelStartPanAction(System.Windows.Input.Key.NumPad6, 0.0f+k_keyboardPanPct, 0.0f),
				new ImagePanelStopPanAction(System.Windows.Input.Key.NumPad6),
				new ImagePanelStartPanAction(System.Windows.Input.Key.Down, 0.0f, 0.0f+k_keyboardPanPct),
				new ImagePanelStopPanAction(System.Windows.Input.Key.Down),
				new ImagePanelStartPanAction(System.Windows.Input.Key.NumPad2, 0.0f, 0.0f+k_keyboardPanPct),
				new ImagePanelStopPanAction(System.Windows.Input.Key.NumPad2),
				new ImagePanelStartPanAction(System.Windows.Input.Key.NumPad7, -k_keyboardPanPct, -k_keyboardPanPct),
				new ImagePanelStopPanAction(System.Windows.Input.Key.NumPad7),
				new ImagePanelStartPanAction(System.Windows.Input.Key.NumPad9, 0.0f+k_keyboardPanPct, -k_keyboardPanPct),
				new ImagePanelStopPanAction(System.Windows.Input.Key.NumPad9),
				new ImagePanelStartPanAction(System.Windows.Input.Key.NumPad3, 0.0f+k_keyboardPanPct, 0.0f+k_keyboardPanPct),
				new ImagePanelStopPanAction(System.Windows.Input.Key.NumPad3),
				new ImagePanelStartPanAction(System.Windows.Input.Key.NumPad1, -k_keyboardPanPct, 0.0f+k_keyboardPanPct),
				new ImagePanelStopPanAction(System.Windows.Input.Key.NumPad1),
				// zoom
				new ImagePanelStartZoomAction(System.Windows.Input.Key.Add, k_keyboardZoomInPct),
				new ImagePanelStopZoomAction(System.Windows.Input.Key.Add),
				new ImagePanelStartZoomAction(System.Windows.Input.Key.OemPlus, k_keyboardZoomInPct),
				new ImagePanelStopZoomAction(System.Windows.Input.Key.OemPlus),
				new ImagePanelStartZoomAction(System.Windows.Input.Key.Subtract, k_keyboardZoomOutPct),
				new ImagePanelStopZoomAction(System.Windows.Input.Key.Subtract),
				new ImagePanelStartZoomAction(System.Windows.Input.Key.OemMinus, k_keyboardZoomOutPct),
				new ImagePanelStopZoomAction(System.Windows.Input.Key.OemMinus),
				new ImagePanelPtzStartIrisAction(System.Windows.Input.Key.Home, /*bOpening:*/true),
				new ImagePanelPtzCloseIrisAction(System.Windows.Input.Key.Home),
				new ImagePanelPtzStartIrisAction(System.Windows.Input.Key.End, false),
				new ImagePanelPtzCloseIrisAction(System.Windows.Input.Key.End),
				new ImagePanelPtzStartContinuousFocusAction(System.Windows.Input.Key.Insert, /*bForward:*/true),
				new ImagePanelPtzStopContinuousFocusAction(System.Windows.Input.Key.Insert),
				new ImagePanelPtzStartContinuousFocusAction(System.Windows.Input.Key.Delete, false),
				new ImagePanelPtzStopContinuousFocusAction(System.Windows.Input.Key.Delete),

				new ImagePanelPtzStartStopAuxAction(System.Windows.Input.Key.W, InputActionType.IA_PTZ_AUX_IRIS),

				new ImagePanelPtzGenericJoystickAction(InputActionType.IA_PTZ_BRIGHTNESS_DAY_ON),
				new ImagePanelPtzGenericJoystickAction(InputActionType.IA_PTZ_BRIGHTNESS_NIGHT_ON),
				new ImagePanelPtzGenericJoystickAction(InputActionType.IA_PTZ_BRIGHTNESS_DAY_IN),
				new ImagePanelPtzGenericJoystickAction(InputActionType.IA_PTZ_BRIGHTNESS_DAY_OUT),
				new ImagePanelPtzGenericJoystickAction(InputActionType.IA_PTZ_BRIGHTNESS_NIGHT_IN),
				new ImagePanelPtzGenericJoystickAction(InputActionType.IA_PTZ_BRIGHTNESS_NIGHT_OUT),
				new ImagePanelPtzGenericJoystickAction(InputActionType.IA_PTZ_BRIGHTNESS_DAY_NIGHT_WIDE_DYNAMIC),
				new ImagePanelPtzGenericJoystickAction(InputActionType.IA_PTZ_BRIGHTNESS_DAY_SB_LC),
				new ImagePanelPtzStartStopAuxAction(System.Windows.Input.Key.E, InputActionType.IA_PTZ_AUX_WIPER),
				new ImagePanelPtzGenericJoystickAction(InputActionType.IA_PTZ_BRIGHTNESS_NIGHT_SB_LC),
				new ImagePanelPtzGenericJoystickAction(InputActionType.IA_PTZ_FLICKER_OFF),
				new ImagePanelPtzGenericJoystickAction(InputActionType.IA_PTZ_FLICKER_50HZ),
				new ImagePanelPtzGenericJoystickAction(InputActionType.IA_PTZ_FLICKER_60HZ),
				new ImagePanelPtzGenericJoystickAction(InputActionType.IA_PTZ_FLICKER_AUTO),
				new ImagePanelPtzGenericJoystickAction(InputActionType.IA_PTZ_TEMPERATURE_INCREASE),
				new ImagePanelPtzGenericJoystickAction(InputActionType.IA_PTZ_TEMPERATURE_DECREASE),
				new ImagePanelPtzGenericJoystickAction(InputActionType.IA_PTZ_TEMPERATURE_VALUE),
				new ImagePanelPtzGoToPreset(System.Windows.Input.Key.Q, InputActionType.IA_PTZ_GO_TO_PRESET),
				new ImagePanelPtzGenericJoystickAction(InputActionType.IA_PTZ_VIDEO_EFFECT_NONE),
				new ImagePanelPtzGenericJoystickAction(InputActionType.IA_PTZ_VIDEO_EFFECT_NEG_GRAY),
				new ImagePanelPtzGenericJoystickAction(InputActionType.IA_PTZ_VIDEO_EFFECT_EDGE),


				new ImagePanelPtzGenericJoystickAction(InputActionType.IA_PTZ_VIDEO_EFFECT_POSTERIZE),
				new ImagePanelPtzGenericJoystickAction(InputActionType.IA_PTZ_VIDEO_EFFECT_MOVEMENT_MARK),
				new ImagePanelPtzGenericJoystickAction(InputActionType.IA_PTZ_PICTURE_ROTATION),
				new ImagePanelPtzGenericJoystickAction(InputActionType.IA_PTZ_PICTURE_FLIP),
				new ImagePanelPtzGenericJoystickAction(InputActionType.IA_PTZ_PICTURE_MIRROR),
				new ImagePanelPtzGenericJoystickAction(InputActionType.IA_PTZ_PICTURE_SEPIA),
				new ImagePanelPtzRunPatternTours(InputActionType.IA_PTZ_RUN_PATTERN_TOURS),
				new ImagePanelPtzGenericJoystickAction(InputActionType.IA_PTZ_POWER_DOWN),
				new ImagePanelPtzGenericJoystickAction(InputActionType.IA_PTZ_PRESET_EFFECTS_SECOND),
				new ImagePanelPtzGenericJoystickAction(InputActionType.IA_PTZ_PRESET_EFFECTS_TIMES),
				new ImagePanelPtzGenericJoystickAction(InputActionType.IA_PTZ_PRESET_EFFECTS_SUB),
				new ImagePanelPtzToggleMenu(System.Windows.Input.Key.M),
				new OpenGrantDoorAccessMenuAction()
			};

			// Register depends on GuiManager.Instance and its InputManager being set up before it
			// runs. The manager is read once here and reused for every action.
			IInputManager inputManager = GuiManager.Instance.InputManager;
			// Actions are registered in list order with one call per entry, and that includes the
			// joystick actions that have no key.
			foreach (var action in ms_actions)
			{
				inputManager.Register(action);
			}
		}
		/// <summary>
		/// Holds the actions created by the last Register call so that they stay referenced; it is
		/// null until Register first runs.
		/// </summary>
		private static List<InputAction> ms_actions;
		/// <summary>
		/// This pan step is passed to every pan action, with a sign chosen per key. Left passes x =
		/// -0.05 and Up passes y = -0.05, so the NumPad9 diagonal passes (0.05, -0.05), combining
		/// Right's x with Up's y. Writing 0.0f+k gives the same value as k.
		/// </summary>
		private const float k_keyboardPanPct       = 0.05f;
		/// <summary>
		/// This zoom value is given to the Add and OemPlus keys, while Subtract and OemMinus get
		/// 1.05, so the two directions sit 0.05 either side of 1.
		/// </summary>
		private const float k_keyboardZoomInPct    = 0.95f;
		private const float k_keyboardZoomOutPct   = 1.05f;

	}  // end of class ImagePanelActions
}  // end of namespace GuiClr.ViewWindow
