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
		RegisteredBlue,
		// The names UserProxy sets: a registered user is confirmed once the cloud marks it blue.
		RegisteredConfirmed = RegisteredBlue,
		RegisteredUnconfirmed = Registered
	}
};
