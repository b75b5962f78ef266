/*
 * A header row that cannot be selected. It draws a server name with an icon over a translucent
 * dark band the width of the row. A header with no name set draws nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using GuiClr.Base.Helpers;
using GuiClr.Base.Controls;

namespace GuiClr.Client.ConnectionMgmt
{
	public class ListItemServerHeader
		: ListItem
	{
		// Internal attributes
		private static Bitmap							ms_pServerIcon = ResourceLoader.GetBitmap("Server");
		/// <summary>
		/// Black at alpha 30 of 255 lightly shades the row without hiding what lies behind it.
		/// </summary>
		private static Brush							ms_pBackgroundBrush = new SolidBrush(Color.FromArgb(30, 0, 0, 0));

		private String									m_pServerName;

		// Construction/destruction
		public ListItemServerHeader()
		{
			Boolean					bSuccess = false;

			try
			{
				// Headers are marked unselectable, so they act only as group captions.
				base.Selectable = false;

				bSuccess = true;
			}
			finally
			{
				// If setup throws, the base is disposed before the exception leaves the
				// constructor.
				if(!bSuccess) base.Dispose(true);
			}
		}

		private void Destruct_()
		{
		}

		// Attributes
		public String ServerName
		{
			set { m_pServerName = value; }
		}

		// Renderer
		public override void Draw(Graphics pGraphics, ref Rectangle bounds, List<ColumnSize> pColumnSizes)
		{
			// With no name set, not even the background is drawn.
			if(m_pServerName != null)
			{
				// Background
				pGraphics.FillRectangle(ms_pBackgroundBrush, bounds);

				// Name spans the full width
				ColumnSize				column = new ColumnSize();
				// One column from 0 to the full row width, so the name is not clipped by the
				// list's columns.
				column.start = 0;
				column.width = bounds.Width;
				base.DrawColumn_(pGraphics, m_pServerName, ms_pServerIcon, ref bounds, column, true);
			}
		}

		public override Int32 Height
		{
			get { return Module1.xpm; }
		}

		// IDisposable
		protected override void Dispose(Boolean bFromDispose)
		{
			if(bFromDispose)
			{
				base.Dispose(true);
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
