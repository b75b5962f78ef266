/*
 * Holds no members, and its private constructor blocks outside instantiation.
 */
using GuiClr.App;
using GuiClr.Containers;

namespace GuiClr.App
{
	public class SiteViewOps
	{
		private SiteViewOps()
		{}
	};
}
