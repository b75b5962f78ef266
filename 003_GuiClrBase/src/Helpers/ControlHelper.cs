using System;
using System.Drawing;
using System.Windows.Forms;
using NativeInterop;

namespace GuiClr.Base.Helpers
{
	/// <summary>
	/// Measures controls for layout, and holds the one control that view controls marshal their
	/// calls through onto the UI thread.
	/// </summary>
	public static class ControlHelper
	{
		private static Control s_syncObject;

		/// <summary>
		/// Created (with its handle) on the first call, which the client makes on the UI thread.
		/// </summary>
		public static Control SyncObject
		{
			get
			{
				if (s_syncObject == null)
				{
					Control control = new Control();
					control.CreateControl();
					s_syncObject = control;
				}
				return s_syncObject;
			}
		}

		/// <summary>
		/// The widest of the controls; a combo box counts as wide as its widest item and its
		/// drop-down button.
		/// </summary>
		public static int MaxWidth(params Control[] controls)
		{
			int width = 0;
			foreach (Control control in controls)
			{
				int controlWidth = control.Width;
				if (control is ComboBox comboBox)
				{
					controlWidth = 0;
					foreach (object item in comboBox.Items)
					{
						controlWidth = Math.Max(controlWidth, TextRenderer.MeasureText(comboBox.GetItemText(item), comboBox.Font).Width);
					}
					controlWidth += SystemInformation.VerticalScrollBarWidth + (comboBox.Width - comboBox.ClientSize.Width) + 4;
				}
				width = Math.Max(width, controlWidth);
			}
			return width;
		}

		public static int MaxPreferredWidth(Control[] controls)
		{
			int width = 0;
			foreach (Control control in controls)
			{
				width = Math.Max(width, control.GetPreferredSize(Size.Empty).Width);
			}
			return width;
		}

		/// <summary>
		/// The largest size the label needs, unwrapped, over the given captions; its own text and
		/// image are put back afterwards.
		/// </summary>
		public static Size MaxSize(GuiClr.Base.Controls.Label label, LabelItems_t[] items)
		{
			string text = label.Text;
			Image image = label.Image;
			Size size = Size.Empty;
			foreach (LabelItems_t item in items)
			{
				label.Text = Localization.GetString(item.textKey);
				label.Image = ResourceLoader.GetBitmap(item.imageName);
				Size preferred = label.GetPreferredSize(Size.Empty);
				size = new Size(Math.Max(size.Width, preferred.Width), Math.Max(size.Height, preferred.Height));
			}
			label.Text = text;
			label.Image = image;
			return size;
		}
	}
}
