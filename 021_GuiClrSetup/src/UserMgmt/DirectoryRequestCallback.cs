/*
 * Parameterless void delegate; handlers receive no data, only the call itself.
 */
namespace GuiClr.Setup.UserMgmt
{
	public delegate void DirectoryRequestCallback();
}
