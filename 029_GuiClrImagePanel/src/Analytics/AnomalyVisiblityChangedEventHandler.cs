namespace GuiClr.ImagePanel.Analytics
{
	/// <summary>
	/// Anomaly visiblity changed event handler.
	/// </summary>
	/// <param name="bAnomalyVisible">True to indicate the anomaly is visible, false otherwise.</param>
	public delegate void AnomalyVisiblityChangedEventHandler(bool bAnomalyVisible);
}
