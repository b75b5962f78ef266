/*
 * A list row that shows a native layout's label and thumbnail at a fixed height of 34. Update_
 * regenerates both from m_pLayout through ThumbnailGenerator, Draw paints them, and disposal
 * releases the layout handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using GuiClr.Base.Controls;
using Microsoft.VisualC;
using System.Drawing;


namespace GuiClr.ViewLayout
{
	internal class ViewLayoutListItem : ListViewItem, IDisposable
	{
		private readonly NativeHandles.NativeLayoutHandle m_pLayout;

		private string m_pLabel;

		private Bitmap m_pImage;

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
				}
				finally
				{
					// Only the disposing path releases the native layout; Dispose(false) frees
					// nothing.
					this.m_pLayout.Dispose();
				}
			}
		}

		public sealed override void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		public override void Draw(Graphics pGraphics, ref Rectangle bounds, List<ColumnSize> pColumnSizes)
		{
			Rectangle rectangle = bounds;
			// Shrinks the area by 3 pixels on each side, so a 200-wide row draws in 194.
			rectangle.Inflate(-3, 0);
			base.DrawColumn_(pGraphics, this.m_pLabel, this.m_pImage, ref rectangle, null, false);
		}

		private unsafe void Update_()
		{
			this.m_pLabel = ThumbnailGenerator.CreateLabel(Module1.tbp(this.m_pLayout.GetRef()));
			this.m_pImage = ThumbnailGenerator.Create(Module1.tbp(this.m_pLayout.GetRef()));
		}

		public void Refresh()
		{
		}

		public override int Height
		{
			get
			{
				return 34;
			}
		}
	}
}
