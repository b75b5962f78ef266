/*
 * Builds a layout thumbnail by drawing gray divider lines over the customizable "ViewLayout"
 * bitmap. The image is split into an even grid whose column and row counts come from Module1.tcd
 * and Module1.tcb. Per cell, Module1.tch and Module1.tcg decide whether its right and bottom edges
 * get a line.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using Microsoft.VisualC;
using System.Drawing;


namespace GuiClr.ViewLayout
{
	internal partial class ThumbnailGenerator
	{
		private static Bitmap ms_pDefault;

		private ThumbnailGenerator()
		{
		}

		public static unsafe Bitmap Create(CmnClient.ViewLayout* layout)
		{
			Bitmap thumbnail = GuiClr.Base.Helpers.ResourceLoader.GetCustomizableBitmap("ViewLayout");
			// Three pixels are held back and each coordinate is shifted by 1; a 43-wide bitmap
			// with 2 columns gives width 40 and column edges at 1, 21 and 41.
			int width = thumbnail.Width - 3;
			int height = thumbnail.Height - 3;
			Graphics graphics = Graphics.FromImage(thumbnail);
			byte columns = Module1.tcd(layout);
			byte rows = Module1.tcb(layout);
			for (byte column = 0; column < columns; column++)
			{
				double columnCount = columns;
				float columnWidth = width;
				int left = (int)(column / columnCount * columnWidth) + 1;
				int nextColumn = column + 1;
				int right = (int)((float)nextColumn / columnCount * columnWidth) + 1;
				double rowCount = rows;
				float rowHeight = height;
				for (byte row = 0; row < rows; row++)
				{
					int top = (int)(row / rowCount * rowHeight) + 1;
					int nextRow = row + 1;
					int bottom = (int)((float)nextRow / rowCount * rowHeight) + 1;
					// Lines on the outer right and bottom edges are skipped, so only interior
					// borders are drawn.
					if (Module1.tch(layout, column, row) && nextColumn < columns)
					{
						graphics.DrawLine(ms_pLinePen, right, top, right, bottom);
					}
					if (Module1.tcg(layout, column, row) && nextRow < rows)
					{
						graphics.DrawLine(ms_pLinePen, left, bottom, right, bottom);
					}
				}
			}
			if (graphics != null)
			{
				((IDisposable)graphics).Dispose();
			}
			return thumbnail;
		}

		private static Pen ms_pLinePen = new Pen(Color.FromArgb(124, 124, 124));
	}
}
