using System;

namespace GuiClr.ImagePanel
{
	/// <summary>
	/// Interface for a Video Intercom Session.
	/// </summary>
	public interface IVideoIntercomSession : IDisposable
	{
		/// <summary> Device to have a visitor event. </summary>
		GuiClr.App.DeviceGid Device { get; }
		/// <summary>
		/// Read only property for referencing the video intercom overlay.
		/// </summary>
		IVideoIntercomOverlay VideoIntercomOverlay { get; }

		/// <summary> Read only property for referencing the image panel. </summary>
		IImagePanel ImagePanel { get; }
		/// <summary>
		/// Answers the call.
		/// </summary>
		void AnswerCall();
		/// <summary>
		/// Ignores the call.
		/// </summary>
		void IgnoreCall();
		/// <summary>
		/// Hangs up the call.
		/// </summary>
		void HangUpCall();
		/// <summary>
		/// Opens the audio input channel.
		/// </summary>
		void OpenAudioInputChannel();
	}
}
