using System.Linq;
using System.Windows.Forms;
using EagleClr;

#pragma warning disable 108

namespace GuiClr.Client.Forms
{
	public class ResultForm : IResultForm
	{
		/// <summary>
		/// Holds no state.
		/// </summary>
		public ResultForm()
		{
		}

		/// <summary>
		/// A result with no answers goes on without asking. Otherwise the answers are listed, the
		/// most serious setting the icon, and going on is the user's OK.
		/// </summary>
		public bool Run(Result result)
		{
			if (result == null || !result.IsValid)
				return true;

			string text = string.Join("\n", result.Elems.Select(e => e.Message));
			MessageBoxIcon icon = result.Elems.Any(e => e.Severity >= Severity.Error) ? MessageBoxIcon.Error
				: result.Elems.Any(e => e.Severity == Severity.Warning) ? MessageBoxIcon.Warning
				: MessageBoxIcon.Information;
			return MessageBox.Show(text, (string)Localization.GetString("MainWindowTitle"), MessageBoxButtons.OKCancel, icon) == DialogResult.OK;
		}
   }
}
