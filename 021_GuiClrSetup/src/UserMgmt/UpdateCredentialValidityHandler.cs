/*
 * Void delegate that passes a CredentialValidityState value to its handler.
 */
namespace GuiClr.Setup.UserMgmt
{
	public delegate void UpdateCredentialValidityHandler(CredentialValidityState credentialValidityState);
}
