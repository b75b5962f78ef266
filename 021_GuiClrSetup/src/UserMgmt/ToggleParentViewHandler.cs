/*
 * Void delegate whose handlers receive a single bool flag.
 */
namespace GuiClr.Setup.UserMgmt
{
	public delegate void ToggleParentViewHandler(bool bToggleView);
}
