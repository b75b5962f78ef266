/*
 * Parameterless void delegate type; handlers receive no arguments and return nothing.
 */
namespace GuiClr.Setup.UserMgmt
{
	public delegate void RestartLdapHandler();
}
