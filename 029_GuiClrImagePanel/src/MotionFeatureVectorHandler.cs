namespace GuiClr.ImagePanel
{
	/// <summary>
	/// The motion feature vector handler.
	/// </summary>
	/// <param name="featureVector">The feature vector.</param>
	public delegate void MotionFeatureVectorHandler(FeatureVector featureVector);
}
