namespace GuiClr.ImagePanel
{
	/// <summary>
	/// Recording mode delegate.
	/// </summary>
	/// <param name="recordingMode">The new recording mode.</param>
	public delegate void RecordingModeHandler(RecordingMode recordingMode);
}
