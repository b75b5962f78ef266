namespace GuiClr.Setup.UserMgmt
{
	/// <summary>
	/// Zero is Disabled, so a default value means cloud is off.
	/// </summary>
	public enum UserCloudStatus
	{
		Disabled = 0,
		Registering,
		Registered,
		RegisteredBlue
	}
};
