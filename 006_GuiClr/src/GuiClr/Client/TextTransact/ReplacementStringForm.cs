/*
 * Small dialog with a label, a text box and OK/Cancel buttons. ReplacementText reads the text box
 * content live each time it is called.
 */
using System.Windows.Forms;

namespace GuiClr.Client.TextTransact
{
	class ReplacementStringForm : Form
	{
		public string ReplacementText
		{
			get
			{
				return m_textBox.Text;
			}
		}
    readonly System.Windows.Forms.Label m_label;
    readonly System.Windows.Forms.TextBox m_textBox;
    readonly System.Windows.Forms.Button m_okButton;
    readonly System.Windows.Forms.Button m_cancelButton;

    public void ResetForm()
  {
  }
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				base.Dispose(true);

				m_cancelButton.Dispose();
				m_okButton.Dispose();
				m_textBox.Dispose();
				m_label.Dispose();
			}
			else
				base.Dispose(false);
		}
	};
}
