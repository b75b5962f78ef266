/*
 * Abstract layer between the setup page base and concrete view controls.
 */
namespace GuiClr.Client.ViewControls
{
	public abstract class ViewControlBase : SetupPageControlBase
	{
		public ViewControlBase()
		{
		}
	}
}
