/*
 * Manages one timeline row, made of two parts. A parent control paints the row background and the
 * device name, with previous/next arrow buttons and an optional scanning spinner at the right end
 * of the label area. A TimelineDataGraphics occupies the rest of the row. Setting Bounds or
 * LabelWidth reruns DoLayout_, and changing Selected recolours every part. Button clicks raise
 * PreviousEvent or NextEvent with the row's native device address. Dispose tears down the managed
 * controls and then releases the native handle.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CmnSys;
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;
using NativeHandles;

namespace GuiClr.Timeline
{
	internal class TimelineRow : IDisposable
	{
		private string m_pServerName;
		/// <summary>
		/// Previous button was clicked.
		/// </summary>
		public unsafe event DeviceAddressHandler PreviousEvent;
		/// <summary>
		/// Next button was clicked.
		/// </summary>
		public unsafe event DeviceAddressHandler NextEvent;
		private string m_pDeviceName;
		private Control m_pControlParent;
		private ArrowButton m_pLeftButton;
		private ArrowButton m_pRightButton;
		private Spinner m_pSpinner;
		private TimelineDataGraphics m_pDataGraphics;
		private Rectangle m_bounds;
		private int m_labelWidth;
		private bool m_bSelected;

		private static ToolTip s_pToolTip;

		/// <summary>
		/// Both Device and NativeImpl read GetRef() from this handle; Device reinterprets the same
		/// pointer as a DeviceAddress*.
		/// </summary>
		private readonly NativeRowHandle m_pNativeImpl;

		public Rectangle Bounds {
			get {
				return this.m_bounds;
			}
			set {
				// Layout only reruns when the rectangle actually changes, so assigning the same
				// bounds does nothing.
				if (this.m_bounds != value)
				{
					this.m_bounds = value;
					this.DoLayout_();
				}
			}
		}

		public unsafe DeviceAddress* Device {
			get {
				return (DeviceAddress*)this.m_pNativeImpl.GetRef();
			}
		}

		public string ServerName {
			get {
				return this.m_pServerName;
			}
			set {
				this.m_pServerName = value;
			}
		}

		public string DeviceName {
			set {
				// The parent is repainted only when the name changes, because the name is drawn as
				// label text in OnPaintControlBackground_.
				if (this.m_pDeviceName != value)
					this.m_pControlParent.Invalidate();
				this.m_pDeviceName = value;
			}
			get {
				return this.m_pDeviceName;
			}
		}

		public bool Selected {
			set {
				// Repeated assignments return early. Selected uses HighlightText on Highlight;
				// unselected uses ControlText on Control. The spinner is recoloured only if
				// scanning is on.
				if (this.m_bSelected == value)
					return;
				this.m_bSelected = value;
				Color color = value ? SystemColors.HighlightText : SystemColors.ControlText;
				Color backColor = this.m_bSelected ? SystemColors.Highlight : SystemColors.Control;
				this.m_pLeftButton.ForeColor = color;
				this.m_pRightButton.ForeColor = color;
				this.m_pLeftButton.BackColor = backColor;
				this.m_pRightButton.BackColor = backColor;
				if (this.m_pSpinner != null)
					this.m_pSpinner.ForeColor = color;
				this.m_pControlParent.Invalidate();
				this.m_pDataGraphics.SetSelected(this.m_bSelected);
			}
			get {
				return this.m_bSelected;
			}
		}

		public TimelineDataGraphics DataGraphics {
			get {
				return this.m_pDataGraphics;
			}
		}

		public bool Scanning {
			set {
				if (value)
				{
					// Only one spinner exists at a time. BringToFront lets it cover the arrow
					// buttons, and DoLayout_ places it over them.
					if (this.m_pSpinner != null)
						return;
					this.m_pSpinner = new Spinner();
					this.m_pControlParent.Controls.Add((Control)this.m_pSpinner);
					this.m_pSpinner.PaintBackground += new PaintEventHandler(this.OnPaintSpinnerBackground_);
					((Control)this.m_pSpinner).BringToFront();
					this.DoLayout_();
				}
				else if (this.m_pSpinner != null)
				{
					// The spinner is removed from the parent before it is disposed, and the field
					// is nulled so the getter reports false.
					this.m_pControlParent.Controls.Remove((Control)this.m_pSpinner);
					this.m_pSpinner.Dispose();
					this.m_pSpinner = null;
					this.m_pControlParent.Invalidate();
				}
			}
			get {
				return this.m_pSpinner != null;
			}
		}

		public int LabelWidth {
			set {
				if (this.m_labelWidth != value)
				{
					this.m_labelWidth = value;
					this.DoLayout_();
				}
			}
		}

		protected unsafe void raise_PreviousEvent(DeviceAddress* pDevice)
		{
			DeviceAddressHandler handler = this.PreviousEvent;
			if (handler != null)
				handler(pDevice);
		}

		protected unsafe void raise_NextEvent(DeviceAddress* pDevice)
		{
			DeviceAddressHandler handler = this.NextEvent;
			if (handler != null)
				handler(pDevice);
		}

		/// <summary>
		/// Unselected rows get a vertical gradient that runs from Control lightened by 1.25 at the
		/// top down to plain Control. The separator line is drawn at Height - 1 measured from the
		/// origin, which matches the origin-based rectangles every caller in this class passes.
		/// </summary>
		public static void DrawRowBackground(Graphics pGraphics, ref Rectangle bounds, bool bSelected)
		{
			if (bSelected)
			{
				pGraphics.FillRectangle(SystemBrushes.Highlight, bounds);
			}
			else
			{
				Color color1 = SystemColors.Control;
				Color control = SystemColors.Control;
				Color color2 = ColourHelper.AdjustColour(ref control, 1.25);
				using (LinearGradientBrush brush = new LinearGradientBrush(new Point(bounds.Left, bounds.Top), new Point(bounds.Left, bounds.Bottom), color2, color1))
					pGraphics.FillRectangle((Brush)brush, bounds);
			}
			Color controlDark = SystemColors.ControlDark;
			using (Pen pen = new Pen(Color.FromArgb(150, (int)controlDark.R, (int)controlDark.G, (int)controlDark.B)))
				pGraphics.DrawLine(pen, 0, bounds.Height - 1, bounds.Width - 1, bounds.Height - 1);
		}

		private void OnPaintControlBackground_(object sender, PaintEventArgs e)
		{
			Graphics graphics = e.Graphics;
			Rectangle clientRectangle = this.m_pControlParent.ClientRectangle;
			TimelineRow.DrawRowBackground(graphics, ref clientRectangle, this.m_bSelected);
			// The text area ends where the left button starts, so long names are cut with an
			// ellipsis before the arrows. For example, with a label width of 200, the text gets
			// 166 pixels.
			Rectangle rectangle = new Rectangle(0, 0, this.m_pLeftButton.Left, clientRectangle.Height);
			TextRenderer.DrawText((IDeviceContext)graphics, this.m_pDeviceName, this.m_pControlParent.Font, rectangle, this.m_bSelected ? SystemColors.HighlightText : this.m_pControlParent.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
		}

		/// <summary>
		/// Hot, pressed and colour arguments are ignored; the buttons just repeat the row
		/// background so they blend in.
		/// </summary>
		private void OnPaintButtonBackground_(Graphics pGraphics, ref Size size, bool bHot, bool bPressed, ref Color foreColor, ref Color backColor)
		{
			Rectangle bounds = new Rectangle(0, 0, size.Width, size.Height);
			TimelineRow.DrawRowBackground(pGraphics, ref bounds, this.m_bSelected);
		}

		private void OnPaintSpinnerBackground_(object sender, PaintEventArgs e)
		{
			// Guards against a paint arriving after scanning has removed the spinner.
			if (this.m_pSpinner == null)
				return;
			Rectangle clientRectangle = this.m_pSpinner.ClientRectangle;
			TimelineRow.DrawRowBackground(e.Graphics, ref clientRectangle, this.m_bSelected);
		}

		private void DoLayout_()
		{
			// Each button is 17 pixels wide, pinned to the right end of the label area. With a
			// label width of 200, the left button sits at 166 and the right one at 183, ending at
			// 200. The spinner then gets a width of 200 + (-1 - 166) = 33.
			this.m_pRightButton.Location = new Point(this.m_labelWidth - 17, 0);
			this.m_pRightButton.Size = new Size(17, this.m_bounds.Height);
			this.m_pLeftButton.Location = new Point(this.m_labelWidth - 34, 0);
			this.m_pLeftButton.Size = new Size(17, this.m_bounds.Height);
			if (this.m_pSpinner != null)
			{
				this.m_pSpinner.Location = this.m_pLeftButton.Location;
				this.m_pSpinner.Size = new Size(this.m_pRightButton.Right + (-1 - this.m_pLeftButton.Left), this.m_pRightButton.Height);
			}
			// The parent keeps only the label width. The data graphics gets a rectangle starting
			// at x = labelWidth; for example, a width of 800 with a label of 200 leaves 600.
			this.m_pControlParent.Location = this.m_bounds.Location;
			this.m_pControlParent.Size = new Size(this.m_labelWidth, this.m_bounds.Height);
			this.m_pControlParent.Invalidate();
			this.m_pDataGraphics.Resize(new Rectangle(this.m_labelWidth, this.m_bounds.Top, this.m_bounds.Width - this.m_labelWidth, this.m_bounds.Height));
		}

		private unsafe void OnLeftButtonMouseClick_(object sender, MouseEventArgs e)
		{
			this.raise_PreviousEvent(this.Device);
		}

		private unsafe void OnRightButtonMouseClick_(object sender, MouseEventArgs e)
		{
			this.raise_NextEvent(this.Device);
		}

		private void Destruct_()
		{
			// The buttons are detached from the shared static ToolTip before they are disposed.
			TimelineRow.s_pToolTip.SetToolTip((Control)this.m_pLeftButton, (string)null);
			TimelineRow.s_pToolTip.SetToolTip((Control)this.m_pRightButton, (string)null);
			this.m_pServerName = (string)null;
			this.m_pDeviceName = (string)null;
			if (this.m_pDataGraphics != null)
				this.m_pDataGraphics.Dispose();
			this.m_pDataGraphics = (TimelineDataGraphics)null;
			if (this.m_pLeftButton != null)
				this.m_pLeftButton.Dispose();
			this.m_pLeftButton = (ArrowButton)null;
			if (this.m_pRightButton != null)
				this.m_pRightButton.Dispose();
			this.m_pRightButton = (ArrowButton)null;
			if (this.m_pSpinner != null)
			{
				this.m_pSpinner.Dispose();
				this.m_pSpinner = (Spinner)null;
			}
			// The parent control is disposed last, after the child controls it hosts.
			if (this.m_pControlParent != null)
				this.m_pControlParent.Dispose();
			this.m_pControlParent = (Control)null;
		}

		private unsafe TimelineRowNativeImpl* NativeImpl {
			get {
				return this.m_pNativeImpl.GetRef();
			}
		}

		/// <summary>
		/// When disposing, the native handle is released in a finally block even if Destruct_
		/// throws. The finaliser path runs only Destruct_.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.Destruct_();
				}
				finally
				{
					this.m_pNativeImpl.Dispose();
				}
			}
			else
				this.Destruct_();
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
