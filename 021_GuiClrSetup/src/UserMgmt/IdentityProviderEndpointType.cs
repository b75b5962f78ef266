/*
 * Short-backed kinds that key the configuration's endpoint dictionary.
 */
namespace GuiClr.Setup.UserMgmt {
	public enum IdentityProviderEndpointType : short {
		Unknown = -1,
		Authorize = 0,
		Token = 1,
		Keys = 2,
		Userinfo = 3
	}
}
