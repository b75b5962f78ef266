using System.Windows.Forms;

#pragma warning disable 108

namespace GuiClr.Client.Forms
{
	public class ResultForm
	{
		/// <summary>
		/// Holds no state.
		/// </summary>
		public ResultForm()
		{
		}
   }
}
