/*
 * Image panel control with no behaviour beyond ImagePanelControl's own.
 */
using System.Windows.Forms;
using GuiClr.Base;
using GuiClr.Base.Helpers;
using GuiClr.App;

using Owl;


namespace GuiClr.ImagePanel
{
	internal class ImagePanelLabel : ImagePanelControl
	{
		public ImagePanelLabel()
		{
		}

		public void Destruct_()
		{
		}
	}
}
