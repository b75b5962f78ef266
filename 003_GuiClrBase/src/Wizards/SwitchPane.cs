/*
 * A choice step that offers options as a vertical stack of buttons under an optional header.
 * Clicking one records its index in SelectedIndex and raises Done, so the Next button is hidden.
 * DoLayout_ shares out the unused height: about 19.5% goes above the stack, 35% is split evenly
 * among the gaps between items, and the rest is left below. Layout runs again when an option or
 * header is added and when the pane resizes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GuiClr.Base.Controls;
using NativeInterop;
using Button = GuiClr.Base.Controls.Button;

namespace GuiClr.Base.Wizards
{
	public class SwitchPane : WizardPane
	{
		private Control m_pHeader;
		private readonly List<Object> m_buttons = new List<Object>();
		private int m_selectedIndex = -1;

		public SwitchPane()
		{
			try
			{
				Construct_();
			}
			catch
			{
				// If construction fails, the base control is disposed before the exception is
				// passed on.
				base.Dispose(true);
				throw;
			}
		}

		public int AddOption(String pTitle, String pText, Bitmap pImage)
		{
			Button button = new Button();
			button.Title = pTitle;
			button.Text = pText;
			button.Image = pImage;
			Padding padding = new Padding(GuiClr.Layout.s_controlBuffer);
			button.Padding = padding;
			button.Click += OnButtonClick_;
			button.ResizeToWidth(Globals.PaneButtonWidth);
			if (button.Height < Globals.PaneButtonMinHeight)
			{
				button.Height = Globals.PaneButtonMinHeight;
			}
			m_buttons.Add(button);
			Controls.Add(button);
			DoLayout_();
			// The returned index is the value SelectedIndex will hold once this button is clicked.
			return m_buttons.Count - 1;
		}

		public int SelectedIndex => m_selectedIndex;

		public Control Header
		{
			set {
				// The previous header goes through Globals.DisposeControlRef before the new one is
				// stored and added.
				Globals.DisposeControlRef(ref m_pHeader);
				m_pHeader = value;
				Controls.Add(value);
				DoLayout_();
			}
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			DoLayout_();
		}

		private void Construct_()
		{
			ShowNextButton = false;
			DoLayout_();
		}

		private void Destruct_()
		{
			Globals.DisposeControlRef(ref m_pHeader);
			foreach (Button button in m_buttons)
			{
				button?.Dispose();
			}
		}

		private void DoLayout_()
		{
			// calculate height
			int height = 0;
			int buttonCountAndHeader = 0;

			if (m_pHeader != null)
			{
				height = m_pHeader.Height;
				buttonCountAndHeader = 1;
			}

			if (m_buttons.Count > 0)
			{
				foreach (Button button in m_buttons)
				{
					height += button.Height;
				}

				buttonCountAndHeader += m_buttons.Count;
			}

			if (buttonCountAndHeader > 0)
			{
				// The count becomes the number of gaps, one fewer than the number of items.
				buttonCountAndHeader--;
			}

			// calculate layout vars
			int totalVertPaddingArea = (int)(ClientSize.Height - height);
			// 0.65 × 0.3 puts 19.5% of the free height above the stack. For example, with a client
			// height of 400 and content of 200, the free height is 200 and y is 39. With a header
			// and three buttons there are 3 gaps, so pad is 70 / 3 = 23.
			int y = (int)((((double)(totalVertPaddingArea)) * 0.65) * 0.3);
			int pad;
			if (buttonCountAndHeader > 0)
			{
				pad = (int)((((double)(totalVertPaddingArea)) * 0.35) / buttonCountAndHeader);
			}
			else
			{
				pad = 0;
			}

			int top = y;

			if (m_pHeader != null)
			{
				GuiClr.Layout.Stretch(m_pHeader, Globals.PaneHeaderWidth);
				GuiClr.Layout.Position(m_pHeader, (ClientSize.Width - Globals.PaneHeaderWidth) / 2, y);
				top = m_pHeader.Bottom + pad;
			}

			foreach (Button button in m_buttons)
			{
				GuiClr.Layout.Position(button, (ClientSize.Width - Globals.PaneButtonWidth) / 2, top);
				top = button.Bottom + pad;
			}
		}

		private void OnButtonClick_(Object sender, EventArgs e)
		{
			// A sender not found in the list gives -1, so Done is not raised.
			m_selectedIndex = m_buttons.IndexOf(sender);
			if (m_selectedIndex >= 0)
			{
				raise_Done();
			}
		}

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
					base.Dispose(true);
				}
			}
			else
			{
				// Without disposing, Destruct_ is skipped and the header and buttons are not
				// touched.
				base.Dispose(false);
			}
		}
	}
}
