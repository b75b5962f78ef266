using System;
using System.Windows.Input;
using GuiClr.App;

namespace GuiClr.ViewWindow
{
	/// <summary>
	/// A playback transport command (play, pause, step, skip) on the focused panel's playback,
	/// from a controller's action or a key.
	/// </summary>
	internal class TransportAction : TimelineAction
	{
		public TransportAction(InputActionType actionType, Action<IPlayback> execute)
		{
			ActionType = actionType;
			m_execute = execute;
		}

		protected override void Execute(IPlayback timeline)
		{
			m_execute(timeline);
		}

		private readonly Action<IPlayback> m_execute;
	}

	/// <summary>
	/// The transport commands of the focused panel's playback: the space bar and the controller's
	/// play/pause, play, pause, a step and skips of one and five seconds either way (the frame
	/// steps are the input manager's own).
	/// </summary>
	public class TransportActions
	{
		public static void Register()
		{
			IInputManager inputManager = GuiManager.Instance.InputManager;

			inputManager.Register(new TransportAction(InputActionType.playPause, playback => playback.TogglePlayPause())
				{ KeyShortcut = new Shortcut(Key.Space) });
			inputManager.Register(new TransportAction(InputActionType.play, playback => playback.Play()));
			inputManager.Register(new TransportAction(InputActionType.pause, playback => playback.Pause()));
			inputManager.Register(new TransportAction(InputActionType.fwdOneStep, playback => playback.Step(true)));
			inputManager.Register(new TransportAction(InputActionType.backOneStep, playback => playback.Step(false)));
			inputManager.Register(new TransportAction(InputActionType.fwdOneSecond, playback => Skip_(playback, 1)));
			inputManager.Register(new TransportAction(InputActionType.backOneSecond, playback => Skip_(playback, -1)));
			inputManager.Register(new TransportAction(InputActionType.fwdFiveSeconds, playback => Skip_(playback, 5)));
			inputManager.Register(new TransportAction(InputActionType.backFiveSeconds, playback => Skip_(playback, -5)));
		}

		private static void Skip_(IPlayback playback, int seconds)
		{
			playback.CurrentTime = playback.CurrentTime.AddSeconds(seconds);
		}
	}
}
