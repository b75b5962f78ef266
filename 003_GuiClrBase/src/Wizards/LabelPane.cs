/*
 * A wizard step that shows one label, centred in its content, filling the pane's full height and
 * its width minus two large form buffers on each side. The layout is redone on every resize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GuiClr.Base.Controls;
using Label = GuiClr.Base.Controls.Label;

namespace GuiClr.Base.Wizards
{
	public class LabelPane : WizardPane
	{
		private readonly Label m_label;

		public Label Label => m_label;

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			DoLayout_();
		}

		private void Construct_()
		{
			m_label.Alignment = ContentAlignment.MiddleCenter;

			Controls.Add(m_label);
			DoLayout_();
		}

		private void Destruct_()
		{
		}

		private void DoLayout_()
		{
			Size size = ClientSize;
			GuiClr.Layout.Stretch(m_label, ClientSize.Width - GuiClr.Layout.s_formBufferLarge * 4, size.Height);
			GuiClr.Layout.Position(m_label, GuiClr.Layout.s_formBufferLarge * 2, 0);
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
					try
					{
						base.Dispose(true);
					}
					finally
					{
						// In a finally block, so the label is released even if the base dispose
						// throws.
						m_label.Dispose();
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
