/*
 * Credential check result; Unknown is 0, then Invalid 1, Valid 2.
 */
namespace GuiClr.Setup.UserMgmt
{
	public enum CredentialValidityState
	{
		Unknown = 0,
		Invalid,
		Valid
	}
}
