namespace GuiClr.Timeline
{
	using System.Windows.Forms;

	////
	// Basically, this surpresses the background painting
	// requires .NET-WinForms
	internal class DoubleBufferedControl : Control
	{
		public DoubleBufferedControl()
		{
			// Disposes the control if setting its style throws, so a failed constructor does not
			// leave a half-made control behind.
			bool ok = false;
			try
			{
				// UserPaint with AllPaintingInWmPaint skips the separate background erase, and
				// OptimizedDoubleBuffer paints off screen, which together stop flicker on repaint.
				this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
				ok = true;
			}
			finally
			{
				if (!ok)
					Dispose(true);
			}
		}
	};
} // namespace GuiClr::Timeline
