/*
 * A toolbar button for one layout index; all of its behavior comes from ViewLayoutButtonBase.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;
using System.Windows.Forms;


namespace GuiClr.ViewLayout
{
	public class ViewLayoutButtonCommand : ViewLayoutButtonBase
	{
		public ViewLayoutButtonCommand(GuiClr.ViewWindow.ViewWindow pViewWindow, byte index)
			: base(pViewWindow, index)
		{
		}
	}
}
