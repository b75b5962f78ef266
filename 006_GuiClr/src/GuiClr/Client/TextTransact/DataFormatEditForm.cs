/*
 * Backs a dialog that edits a data format: a raw-text box, start and end masks, a code page list
 * and an ordered filter list, with the result shown in a filtered view. Validating the raw text or
 * either mask, or removing a filter, re-runs FilterRawData_ so the filtered view follows each
 * edit. Selection changes in the raw text and the filter list switch the matching buttons on or
 * off. Native state sits behind m_pNativeImpl, which GetDataFormatPos exposes under the record
 * type. PosTextBox shows control characters as '?' but keeps the original string, so a selection
 * can be mapped back to the raw characters.
 */
using System;
using System.Text;
using System.Windows.Forms;
using EagleClr;
using GuiClr.Base.Controls;
using GuiClr.ControlTemplates;
using GuiClr.TextTransact;
using GuiClr.Base.Forms;
using Label = System.Windows.Forms.Label;
using Button = GuiClr.Base.Controls.Button;

namespace GuiClr.Client.TextTransact
{
	//! Dialog for editing the data format.
	partial class DataFormatEditForm : System.Windows.Forms.Form
	{
		#region Native data access
		/// <summary>
		/// Reinterprets the form's native pointer as a DataFormatPosRecord pointer, so the caller
		/// reaches the same native memory rather than a copy.
		/// </summary>
		public unsafe boost.DataFormatPosRecord* GetDataFormatPos()
		{
			return (boost.DataFormatPosRecord*)m_pNativeImpl;
		}
		#endregion

		#region Form overrides
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The try/finally makes sure the base form and every control field are still
				// disposed if Destroy_ throws.
				try
				{
					Destroy_();
				}
				finally
				{
					base.Dispose(true);

					m_cancelButton.Dispose();
					m_okButton.Dispose();
					m_captureButton.Dispose();
					m_loadFromFile.Dispose();
					m_saveToFile.Dispose();
					m_filterMoveDown.Dispose();
					m_filterMoveUp.Dispose();
					m_filterEdit.Dispose();
					m_filterRemove.Dispose();
					m_filterAdd.Dispose();
					m_filters.Dispose();
					m_filtersLabel.Dispose();
					m_setLineFeedButton.Dispose();
					m_replaceSelectedButton.Dispose();
					m_removeSelectedButton.Dispose();
					m_filteredDataLabel.Dispose();
					m_rawDataLabel.Dispose();
					m_filtersGroupBox.Dispose();
					m_codePageSelectionLabel.Dispose();
					m_endMask.Dispose();
					m_endMaskLabel.Dispose();
					m_startMask.Dispose();
					m_startMaskLabel.Dispose();
					m_formatGroupBox.Dispose();
					m_description.Dispose();
					m_descriptionLabel.Dispose();
					m_name.Dispose();
					m_nameLabel.Dispose();
					m_propertiesGroupBox.Dispose();
				}
			}
			else
			{
				// On the finalizer path only the base is released, following the dispose pattern's
				// rule of not touching other managed objects there.
				base.Dispose(false);
			}
		}
		#endregion

		#region Filter management methods
		void OnFilterRemoveClick_(object pObject, EventArgs e)
		{
			// With nothing selected the click does nothing, and no refilter happens.
			if (m_filters.SelectedItem != null)
			{
				m_filters.RemoveItem(m_filters.SelectedItem, false);
				// Refilters at once so the filtered view no longer reflects the removed filter.
				FilterRawData_();
			}
		}
		void OnFilterUpClicked_(object pObject, EventArgs e)
		{
		}
		void OnFilterDownClicked_(object pObject, EventArgs e)
		{
		}
		void OnSelectedFilterChanged_()
		{
			// The four filter buttons share one flag, because each of them acts on the selected
			// item.
			bool fEnabled = (m_filters.SelectedItem != null);
			m_filterRemove.Enabled = fEnabled;
			m_filterEdit.Enabled = fEnabled;
			m_filterMoveUp.Enabled = fEnabled;
			m_filterMoveDown.Enabled = fEnabled;
		}
		#endregion

		#region RawData methods
		void OnSelectedRawTextChanged_(object pObject, EventArgs e)
		{
			// A bare caret has length 0, so at least one selected character is needed to enable
			// the three selection buttons.
			bool fEnabled = (m_pRawData.SelectionLength > 0);
			m_removeSelectedButton.Enabled  = fEnabled;
			m_replaceSelectedButton.Enabled = fEnabled;
			m_setLineFeedButton.Enabled     = fEnabled;
		}
		void OnRawTextValidated_(object pObject, EventArgs e)
		{
			// Filtering runs on Validated, when the box loses focus, not on every keystroke.
			FilterRawData_();
		}
		#endregion

		#region CodePage methods
		void OnCodePageSelectionChanged_(object pObject, EventArgs e)
		{
		}
		#endregion

		#region Text format methods
		void OnStartMaskValidated_(object pObject, EventArgs e)
		{
			FilterRawData_();
		}
		void OnEndMaskValidated_(object pObject, EventArgs e)
		{
			FilterRawData_();
		}
		#endregion

		#region Private helpers
		/// <summary>
		/// Escapes tab, line feed and carriage return as two-character sequences and copies every
		/// other character unchanged; null gives an empty string. Example: the four characters a,
		/// CR, LF, b become the six characters a\r\nb.
		/// </summary>
		string ConvertRawText_(string pRawText)
		{
			if (pRawText == null)
				return "";

			// Capacity starts at the input length and grows by one for each escaped character.
			StringBuilder pRawBuffer = new StringBuilder(pRawText.Length);
			for (int i = 0; i < pRawText.Length; ++i)
			{
				char ch = pRawText[i];
				switch (ch)
				{
					case '\t':
						pRawBuffer.Append("\\t");
					break;
					case '\n':
						pRawBuffer.Append("\\n");
					break;
					case '\r':
						pRawBuffer.Append("\\r");
					break;
					default:
						pRawBuffer.Append(ch);
					break;
				}
			}
			return pRawBuffer.ToString();
		}
		#endregion

		private TextSourceHolder m_pTextSourceHolder;

		private readonly GroupBox m_propertiesGroupBox;
		private readonly Label m_nameLabel;
		private readonly TextBox m_name;
		private readonly Label m_descriptionLabel;
		private readonly TextBox m_description;

		private readonly GroupBox m_formatGroupBox;
		private readonly Label m_startMaskLabel;
		private readonly TextBox m_startMask;
		private readonly Label m_endMaskLabel;
		private readonly TextBox m_endMask;
		private readonly Label m_codePageSelectionLabel;
		private NativeMappedComboBox m_pCodePageSelectionCombo;

		private readonly GroupBox m_filtersGroupBox;
		private readonly Label m_rawDataLabel;
		private PosTextBox m_pRawData;
		private readonly Label m_filteredDataLabel;
		private TransactionView m_pFilteredData;

		private readonly Button m_removeSelectedButton;
		private readonly Button m_replaceSelectedButton;
		private readonly Button m_setLineFeedButton;

		private readonly Label m_filtersLabel;
		private readonly Button m_filterAdd;
		private readonly Button m_filterRemove;
		private readonly Button m_filterEdit;
		private readonly Button m_filterMoveUp;
		private readonly Button m_filterMoveDown;
		private readonly ListView<FilterListItem> m_filters;

		private readonly Button m_saveToFile;
		private readonly Button m_loadFromFile;
		private readonly Button m_captureButton;
		private readonly System.Windows.Forms.Button m_okButton;
		private readonly System.Windows.Forms.Button m_cancelButton;

		ulong m_nextTransactionId;

		//! Unmanaged implementation (private).
		unsafe DataFormatEditFormNativeImpl_t* m_pNativeImpl;

		#region Private methods.
		private void Finalize_()
		{
			this.Dispose();
		}
		#endregion
	};

	#region PosTextBox control
	/// <summary>
	/// Rich text box that shows text with control characters masked, while remembering the unmasked
	/// string for selection lookups.
	/// </summary>
	class PosTextBox : RichTextBox
	{
		public override string Text
		{
			set
			{
				// Stores the unmasked value so SelectedRawText can later return the original
				// characters.
				m_pRawString = value;

				char[] pBuffer = new char[value.Length];
				for (int i = 0; i < value.Length; ++i) {
					char ch = value[i];
					// Every character below 32 becomes '?', one for one, so "a\tb" displays as
					// "a?b" and display positions line up with raw positions.
					if (ch < 32)
						pBuffer[i] = '?';
					else
						pBuffer[i] = ch;
				}

				base.Text = new string(pBuffer);
			}
		}
		public string SelectedRawText
		{
			get
			{
				int iStart = SelectionStart;
				int iLength = SelectionLength;
				// Selection offsets index the raw string directly because masking keeps the
				// length. With no raw string, an empty selection, or a range past its end, the
				// displayed SelectedText is returned instead.
				if (m_pRawString != null && iStart >= 0 && iLength > 0 && iLength + iStart <= m_pRawString.Length)
					return m_pRawString.Substring(iStart, iLength);
				else
					return SelectedText;
			}
		}
		void OnContextMenuOpening_(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Copy is offered only when at least one character is selected.
			m_pCopyMenuItem.Enabled = SelectionLength > 0;
		}
		void OnCopy_(object sender, EventArgs e)
		{
			// RichTextBox.Copy puts the displayed selection on the clipboard, so masked characters
			// are copied as '?'.
			Copy();
		}
		string m_pRawString;
		ContextMenuStrip m_pMenu;
		ToolStripMenuItem m_pCopyMenuItem;

	  void Destroy_()
	  {
		}
	  void Finalize_()
	  {
		}
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
	};
	#endregion
}
