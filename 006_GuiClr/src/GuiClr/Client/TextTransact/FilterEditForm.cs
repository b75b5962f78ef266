/*
 * Dialog for one filter, where radio buttons pick the action and a search-string control supplies
 * the match. OK is enabled by a valid search string, or by remove-empty-lines alone. The search
 * control is disabled while remove-empty-lines is checked, and the replacement box is enabled only
 * with replace. Both dispose paths release the search control.
 */
using System;
using System.Windows.Forms;
using GuiClr.Panels;

namespace GuiClr.Client.TextTransact
{
	class FilterEditForm : Form
	{
		void OnSearchStringChanged_()
		{
			// For example, an invalid search string with remove-empty-lines checked still enables
			// OK.
			m_okButton.Enabled = (m_pFilterText.IsValid || m_removeEmptyLinesButton.Checked);
		}
		void OnReplaceCheckedChanged_(object pObject, EventArgs e)
		{
			m_replaceString.Enabled = m_replaceButton.Checked;
		}
		void OnRemoveEmptyLinesCheckedChanged_(object pObject, EventArgs e)
		{
			m_pFilterText.Enabled = !m_removeEmptyLinesButton.Checked;
		}
		SearchStringControl m_pFilterText;
    readonly System.Windows.Forms.GroupBox m_actionGroupBox;
    readonly System.Windows.Forms.RadioButton m_removeButton;
    readonly System.Windows.Forms.RadioButton m_lineBreakButton;
    readonly System.Windows.Forms.RadioButton m_removeEmptyLinesButton;
    readonly System.Windows.Forms.RadioButton m_replaceButton;
    readonly System.Windows.Forms.TextBox m_replaceString;
    readonly System.Windows.Forms.Button m_okButton;
    readonly System.Windows.Forms.Button m_cancelButton;

  void Destroy_()
  {
    ReleaseFilterText_();
  }
  void ReleaseFilterText_()
  {
    // Reads the field once and then nulls it, so a second call finds nothing and disposes nothing.
    SearchStringControl pControl = m_pFilterText;
    if (pControl != null)
      pControl.Dispose();
    m_pFilterText = null;
  }
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					Destroy_();
				}
				finally
				{
					base.Dispose(true);
					m_cancelButton.Dispose();
					m_okButton.Dispose();
					m_replaceString.Dispose();
					m_replaceButton.Dispose();
					m_removeEmptyLinesButton.Dispose();
					m_lineBreakButton.Dispose();
					m_removeButton.Dispose();
					m_actionGroupBox.Dispose();
				}
			}
			else
			{
				try
				{
					// The search control is released on the finalizer path as well.
					ReleaseFilterText_();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	};
}
