/*
 * Groups a search text box, match-case and whole-word check boxes and a wildcard combo box inside
 * a captioned group box. It lays them out as four label/control rows whenever the size changes. A
 * change in any of them becomes one SearchStringChanged event with no arguments. The wildcard
 * combo box is released separately from the other child controls, so it is freed on both the
 * explicit and the finalizer disposal paths.
 */
using System;
using System.Windows.Forms;


namespace GuiClr.Panels
{
    public class SearchStringControl : System.Windows.Forms.UserControl
    {
		public event VoidHandler SearchStringChanged;

		// CONTROLS
		private readonly System.Windows.Forms.GroupBox m_groupBox;

		private readonly System.Windows.Forms.Label m_searchStringLabel;
		private readonly System.Windows.Forms.TextBox m_searchString;

        private readonly GuiClr.Base.Controls.CheckBox m_matchCase;
        private readonly GuiClr.Base.Controls.CheckBox m_matchWholeWord;

		private readonly System.Windows.Forms.Label m_wilcardLabel;
        private GuiClr.ControlTemplates.MappedComboBox2 m_pWildcardControl;

		private void DisposeManaged_()
		{
			ReleaseWildcardControl_();
		}

		public bool IsValid
		{
			get
			{
				// Whitespace-only text still counts as valid; only null or empty text fails.
				return !String.IsNullOrEmpty(m_searchString.Text);
			}
		}

		public string SearchName
		{
			get
			{
				return m_groupBox.Text;
			}
			set
			{
				m_groupBox.Text = value;
			}
		}

		protected void raise_SearchStringChanged()
		{
			// Copying the delegate first means a handler removed between the null check and the
			// call cannot cause a null invocation.
			VoidHandler handler = SearchStringChanged;
			if (handler != null)
			{
				handler();
			}
		}

		private void ReleaseWildcardControl_()
		{
			GuiClr.ControlTemplates.MappedComboBox2 pWildcardControl = m_pWildcardControl;
			if (pWildcardControl != null)
			{
				pWildcardControl.Dispose();
			}
			// Clearing the field makes a second release do nothing.
			m_pWildcardControl = null;
		}

	    protected override void OnSizeChanged(System.EventArgs e)
	    {
			base.OnSizeChanged(e);		
			DoLayout_();
		}

	    /// <summary>
	    /// Positions child controls.
	    /// </summary>
	    private void DoLayout_()
		{
			// The group box fills the whole client area; the rows are then placed inside it, inset
			// by the side and top buffers.
			GuiClr.Layout.Stretch(m_groupBox, ClientSize.Width, ClientSize.Height);
			LayoutGroup_t[] rows = new LayoutGroup_t[4];

            LayoutGroup_t searchStringLayout = new LayoutGroup_t(m_searchStringLabel, m_searchString, true);
            rows[0] = searchStringLayout;
            
			LayoutGroup_t caseLayout = new LayoutGroup_t(null, m_matchCase, true);
			rows[1] = caseLayout;

			LayoutGroup_t wordLayout = new LayoutGroup_t(null, m_matchWholeWord, true);
			rows[2] = wordLayout;

			LayoutGroup_t wildcardLayout = new LayoutGroup_t(m_wilcardLabel, m_pWildcardControl, true);
			rows[3] = wildcardLayout;

			GuiClr.Layout.GridLayout(m_groupBox.Left + GuiClr.Layout.s_groupBoxBufferSide,
							  m_groupBox.Right - GuiClr.Layout.s_groupBoxBufferSide,
							  GuiClr.Layout.ScaleX(160),
							  m_groupBox.Top + GuiClr.Layout.s_groupBoxBufferTop,
							  rows);
		}

		private void OnSearchTextChanged_(object pObject, System.EventArgs e)
		{
			raise_SearchStringChanged();
		}

        private void OnMatchCaseChanged_()
		{
			raise_SearchStringChanged();
		}

		private void OnMatchWordChanged_()
		{
			raise_SearchStringChanged();
		}

		private void OnWildcardChange_(object pObject, System.EventArgs e)
		{
			raise_SearchStringChanged();
		}

		protected override void Dispose(bool bExplicitDisposing)
		{
			if (bExplicitDisposing)
			{
				try
				{
					DisposeManaged_();
				}
				finally
				{
					try
					{
						base.Dispose(true);
					}
					finally
					{
						// Runs after base.Dispose, even if that or the wildcard release threw.
						DisposeMembers_(new IDisposable[]
						{
							m_wilcardLabel,
							m_matchWholeWord,
							m_matchCase,
							m_searchString,
							m_searchStringLabel,
							m_groupBox
						}, 0);
					}
				}
			}
			else
			{
				try
				{
					// The finalizer path touches only the wildcard control; the other children are
					// left alone.
					ReleaseWildcardControl_();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		/// <summary>
		/// Disposes the members in order, continuing past any that throw.
		/// </summary>
		private static void DisposeMembers_(IDisposable[] members, int index)
		{
			if (index < members.Length)
			{
				try
				{
					if (members[index] != null)
						members[index].Dispose();
				}
				finally
				{
					// A null entry is skipped; the recursion depth equals the array length, and an
					// exception from a member still propagates once the later members are
					// disposed.
					DisposeMembers_(members, index + 1);
				}
			}
		}

	}
}
