/*
 * A wizard step where the user types or browses for one file path under a wrapping caption, and
 * the wizard may only go on once that path is usable. Every change to the text box, whether typed,
 * set through File or filled in by the browse dialog, runs OnFileNameChanged_, which sets
 * CanProceed. When m_bSaveFile is true, only the path's directory has to exist and a save dialog
 * is used. Otherwise the file itself must exist and an open dialog is used. DoLayout_ places the
 * controls again whenever the caption text or the pane size changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GuiClr.Base.Controls;
using NativeInterop;
using Label = GuiClr.Base.Controls.Label;

namespace GuiClr.Base.Wizards
{
	public class FilePane : WizardPane
	{
		private bool m_bSaveFile;
		private string m_pFilter;
		private readonly Label m_caption;
		private readonly TextBox m_fileName;
		private readonly System.Windows.Forms.Button m_browseButton;

		public string Caption { get => m_caption.Text;
			set {
				m_caption.Text = value;
				// The caption's wrapped height sets where the text box and browse button go, so a
				// new text needs a new layout.
				DoLayout_();
			}
		}

		public string File { get => m_fileName.Text; set => m_fileName.Text = value; }
		public string Filter { get => m_pFilter; set => m_pFilter = value; }

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			DoLayout_();
		}

		private void Construct_()
		{
			// Starts blocked so Next stays off until a text change proves the path usable.
			CanProceed = false;
			m_fileName.TextChanged += OnFileNameChanged_;
			m_browseButton.Click += OnBrowseButtonClick_;
			m_browseButton.Text = "...";
			m_browseButton.Width = Globals.BrowseButtonWidth;
			// Matching the text box height lets the two controls sit side by side as one row.
			m_browseButton.Height = m_fileName.Height;
			Controls.Add(m_caption);
			Controls.Add(m_fileName);
			Controls.Add(m_browseButton);
			DoLayout_();
		}

		private void Destruct_()
		{
		}

		private void DoLayout_()
		{
			Size size = ClientSize;
			// The caption wraps to the width left after two large form buffers on each side,
			// matching its x offset of two buffers. Its new height feeds stackHeight just below.
			m_caption.ResizeToWidth(size.Width - (GuiClr.Layout.s_formBufferLarge * 4));
			int stackHeight = m_fileName.Height + m_caption.Height;
			int stackTop = GuiClr.Layout.s_controlBufferLarge + stackHeight;
			int bottom = ClientSize.Height - stackTop;
			// Centres the caption and text box vertically. For example, with a client height of
			// 300, a stack of 40 and both large buffers at 10, stackTop is 50, bottom is 250 and
			// the caption top is (250 - 10) / 2 = 120.
			GuiClr.Layout.Position(m_caption, GuiClr.Layout.s_formBufferLarge * 2, (bottom - GuiClr.Layout.s_formBufferLarge) / 2);
			GuiClr.Layout.PositionBelowLarge(m_fileName, m_caption);
			// The text box takes the width left after the side margins and the browse button,
			// minus one control buffer as the gap to the button.
			int fileNameWidth = ClientSize.Width - (GuiClr.Layout.s_formBufferLarge * 4) - m_browseButton.Width;
			GuiClr.Layout.Stretch(m_fileName, fileNameWidth - GuiClr.Layout.s_controlBuffer);
			GuiClr.Layout.PositionBeside(m_browseButton, m_fileName);
		}

		private void OnFileNameChanged_(object sender, EventArgs e)
		{
			if (m_bSaveFile){
				try
				{
					// A bare file name gives an empty directory, which does not exist, so it
					// blocks proceeding. The catches treat a path that cannot be parsed the same
					// way.
					CanProceed = System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(m_fileName.Text));
				}
				catch (ArgumentException)
				{
					CanProceed = false;
				}
				catch (System.IO.PathTooLongException)
				{
					CanProceed = false;
				}
			} else {
				// File.Exists returns false for a malformed path instead of throwing, so no try is
				// needed here.
				CanProceed = System.IO.File.Exists(m_fileName.Text);
			}
		}

		private void OnBrowseButtonClick_(object sender, EventArgs e)
		{
			FileDialog fileDialog = null;
			if (m_bSaveFile)
			{
				using (SaveFileDialog saveFileDialog = new SaveFileDialog())
				{
					fileDialog = saveFileDialog;
					// Starting from the current text opens the dialog at the path already entered.
					fileDialog.FileName = m_fileName.Text;
					if (!String.IsNullOrEmpty(m_pFilter))
					{
						// A badly formed filter string makes the Filter setter throw. Catching it
						// lets the dialog open without a filter instead of failing.
						try { fileDialog.Filter = m_pFilter; }
						catch (Exception) {}
					}

					if (fileDialog.ShowDialog() != DialogResult.OK)
					{
						// On cancel the text is left as it was, so CanProceed keeps its value.
						return;
					}

					// Setting the text raises TextChanged, which checks the chosen path again.
					m_fileName.Text = fileDialog.FileName;
				}
			}
			else
			{
				using (OpenFileDialog openFileDialog = new OpenFileDialog())
				{
					fileDialog = openFileDialog;
					fileDialog.FileName = m_fileName.Text;
					if (!String.IsNullOrEmpty(m_pFilter))
					{
						try { fileDialog.Filter = m_pFilter; } catch (Exception) {}
					}

					if (fileDialog.ShowDialog() != DialogResult.OK)
					{
						return;
					}

					m_fileName.Text = fileDialog.FileName;
				}
			}
		}

		/// <summary>
		/// Each dispose step sits in a finally block, so a throw in one step still lets the later
		/// ones run. The child controls are released only when disposing is true.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					Destruct_();
				}
				finally
				{
					try
					{
						base.Dispose(true);
					}
					finally
					{
						try
						{
							m_browseButton.Dispose();
						}
						finally
						{
							try
							{
								m_fileName.Dispose();
							}
							finally
							{
								m_caption.Dispose();
							}
						}
					}
				}
			}
			else
			{
				try
				{
					Destruct_();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
