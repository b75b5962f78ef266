namespace GuiClr.ImagePanel
{
	/// <summary>
	/// How the panel's camera is recording: not at all, by its schedule or rules, or forced by a
	/// user's manual record.
	/// </summary>
	public enum RecordingMode
	{
		NoRecording,
		Recording,
		ForceRecord
	}

	/// <summary>
	/// Recording mode delegate.
	/// </summary>
	/// <param name="recordingMode">The new recording mode.</param>
	public delegate void RecordingModeHandler(RecordingMode recordingMode);
}
