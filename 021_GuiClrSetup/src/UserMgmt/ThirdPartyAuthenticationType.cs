/*
 * Third-party authentication kind; None is 0, then Ldap 1, AccessControl 2.
 */
namespace GuiClr.Setup.UserMgmt
{
	public enum ThirdPartyAuthenticationType
	{
		None = 0,
		Ldap,
		AccessControl
	};
}
