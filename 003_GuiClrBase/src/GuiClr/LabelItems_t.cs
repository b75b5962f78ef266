namespace GuiClr
{
	/// <summary>
	/// One caption a control may show: the localization key of its text and the name of its
	/// image resource (ControlHelper.MaxSize measures a control with each in turn).
	/// </summary>
	public struct LabelItems_t
	{
		public string textKey;
		public string imageName;

		public LabelItems_t(string textKey_, string imageName_)
		{
			textKey = textKey_;
			imageName = imageName_;
		}
	}
}
