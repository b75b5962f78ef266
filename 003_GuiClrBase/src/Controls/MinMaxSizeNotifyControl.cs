/*
 * Provides a UserControl whose MinimumSize and MaximumSize setters store the value and then raise
 * a change event, so a BorderPanel can recalculate its limits and layout. Every assignment raises
 * the event, even with an unchanged value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GuiClr.Base.Controls
{
	/////////////////////////////
	// Minimum/maximum size class.

	public class MinMaxSizeNotifyControl : UserControl
	{
		public event EventHandler MinimumSizeChanged;
		public event EventHandler MaximumSizeChanged;
		/// <summary>
		/// Raised by subclasses through OnBeginBorderResize to start a drag of the hosting border
		/// panel.
		/// </summary>
		public event MouseEventHandler BeginBorderResize;

		public override Size MinimumSize
		{
			set
			{
				base.MinimumSize = value;
				OnMinimumSizeChanged(new EventArgs());
			}
		}

		public override Size MaximumSize
		{
			set
			{
				base.MaximumSize = value;
				OnMaximumSizeChanged(new EventArgs());
			}
		}

		protected virtual void OnMinimumSizeChanged(EventArgs e)
		{
			if (MinimumSizeChanged != null)
				MinimumSizeChanged(this, e);
		}

		protected virtual void OnMaximumSizeChanged(EventArgs e)
		{
			if (MaximumSizeChanged != null)
				MaximumSizeChanged(this, e);
		}

		protected virtual void OnBeginBorderResize(MouseEventArgs e)
		{
			if (BeginBorderResize != null)
				BeginBorderResize(this, e);
		}
	}
}
