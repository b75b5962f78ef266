/*
 * Draws a rounded, gradient-filled summary panel with four stacked caption rows, each paired with
 * a windowless edit button placed beside it. Each button's Clicked is re-raised as the matching
 * public Edit…Clicked event, so the host decides what each click opens. The panel listens to the
 * assigned TextSourceHolder's TextSourceChanged and calls Update_ on every change. Layout runs on
 * every resize and painting is done entirely in OnPaint.
 */
namespace GuiClr.Client.TextTransact
{
using System;
using System.Drawing;
using GuiClr.Base;
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using NativeHandles;

/// <summary>
/// Summary description for TextSourceInfoPanel.
/// </summary>
partial class TextSourceInfoPanel : Control
{
	// dependencies
	LabelRenderer	m_rendererGeneral;
	LabelRenderer	m_rendererSourceProvider;
	LabelRenderer	m_rendererDataFormat;
	LabelRenderer	m_rendererWatchGroups;
	// ui
	WindowlessButton m_editGeneral;
	WindowlessButton m_editSourceProvider;
	WindowlessButton m_editDataFormat;
	WindowlessButton m_editWatchGroups;
	// data
	TextSourceHolder	m_pTextSourceHolder;
	bool				m_bEditMode;
	SourceInfoNativeHandle	m_pNativeImpl;

	public TextSourceInfoPanel()
	{
		InitializeComponent();
		// DoubleBuffer together with UserPaint and AllPaintingInWmPaint routes all drawing through
		// OnPaint into an off-screen buffer, which avoids flicker when the gradient is redrawn.
		this.SetStyle(ControlStyles.DoubleBuffer, true);
		this.SetStyle(ControlStyles.UserPaint, true);
		this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

		m_editGeneral.Clicked += new VoidHandler(OnEditGeneralClicked_);
		m_editSourceProvider.Clicked += new VoidHandler(OnEditSourceProviderClicked_);
		m_editDataFormat.Clicked += new VoidHandler(OnEditDataFormatClicked_);
		m_editWatchGroups.Clicked += new VoidHandler(OnEditWatchGroupsClicked_);
	}

	protected override void Dispose(bool bDisposeManagedIndirect)
	{
		// Destruct_ runs before base.Dispose in both branches, so child controls are removed and
		// the holder subscription dropped first; the owned renderers, buttons and native handle
		// are released only on explicit disposal.
		if (bDisposeManagedIndirect)
		{
			this.Destruct_();
			base.Dispose(true);
			this.m_pNativeImpl.Dispose();
			this.m_editWatchGroups.Dispose();
			this.m_editDataFormat.Dispose();
			this.m_editSourceProvider.Dispose();
			this.m_editGeneral.Dispose();
			this.m_rendererWatchGroups.Dispose();
			this.m_rendererDataFormat.Dispose();
			this.m_rendererSourceProvider.Dispose();
			this.m_rendererGeneral.Dispose();
		}
		else
		{
			this.Destruct_();
			base.Dispose(bDisposeManagedIndirect);
		}
	}

	public TextSourceHolder TextSource
	{
		get
		{
			return m_pTextSourceHolder;
		}
		set
		{
			// The handler is detached from the old holder before the field is replaced, so a
			// replaced holder no longer triggers Update_ on this panel; null is accepted and
			// Update_ still runs.
			if (m_pTextSourceHolder != null)
				m_pTextSourceHolder.TextSourceChanged -= new VoidHandler(OnTextSourceChanged_);
			m_pTextSourceHolder = value;
			if (value != null)
				m_pTextSourceHolder.TextSourceChanged += new VoidHandler(OnTextSourceChanged_);
			this.Update_();
		}
	}

	public bool EditMode
	{
		get
		{
			return m_bEditMode;
		}
		set
		{
			m_bEditMode = value;
		}
	}

	public event VoidHandler EditGeneralClicked;
	protected void raise_EditGeneralClicked()
	{
		// Copying the delegate to a local before the null check means a handler removed between
		// the check and the call cannot make the invocation hit null.
		VoidHandler handler = this.EditGeneralClicked;
		if (handler != null)
		{
			handler();
		}
	}

	public event VoidHandler EditSourceProviderClicked;
	protected void raise_EditSourceProviderClicked()
	{
		VoidHandler handler = this.EditSourceProviderClicked;
		if (handler != null)
		{
			handler();
		}
	}

	public event VoidHandler EditDataFormatClicked;
	protected void raise_EditDataFormatClicked()
	{
		VoidHandler handler = this.EditDataFormatClicked;
		if (handler != null)
		{
			handler();
		}
	}

	public event VoidHandler EditWatchGroupClicked;
	protected void raise_EditWatchGroupClicked()
	{
		VoidHandler handler = this.EditWatchGroupClicked;
		if (handler != null)
		{
			handler();
		}
	}

	/// <summary>
	/// Prepare this object for destruction.
	/// </summary>
	void Destruct_()
	{
		this.Controls.Clear();
		if (m_pTextSourceHolder != null)
			m_pTextSourceHolder.TextSourceChanged -= new VoidHandler(OnTextSourceChanged_);
	}

	/// <summary>
	/// Laying out child objects after sizing.
	/// </summary>
	/// <param name="e"></param>
	protected override void OnSizeChanged(EventArgs e)
	{
		base.OnSizeChanged(e);
		this.DoLayout_();
		this.Invalidate();
	}

	/// <summary>
	/// Paint the background, borders, etc.
	/// </summary>
	/// <param name="e"></param>
	protected override void OnPaint(PaintEventArgs e)
	{
		Graphics gr = e.Graphics;
		if (gr != null)
		{
			Color colorBackground = System.Drawing.SystemColors.Control;
			gr.Clear(colorBackground);

			// The 3-pixel reduction keeps the right and bottom edges of the border path inside the
			// client area; 15 is passed to CreateRoundedRectangle for the corners.
			RectangleF rf = new RectangleF((float)0.0, (float)0.0, (float)this.Width - 3, (float)this.Height - 3);
			GraphicsPath path = DrawHelper.CreateRoundedRectangle(rf, 15);

			Rectangle rectGradient = this.ClientRectangle;
			Color colorGradient1 = Color.FromArgb(235, 245, 255);
			Color colorGradient2 = Color.FromArgb(175, 205, 235);
			Point ptTop = new Point(rectGradient.Left, rectGradient.Bottom);
			Point ptBottom = new Point(rectGradient.Left, rectGradient.Top);
			// point1 is the top edge with the darker colour and point2 the bottom edge with the
			// lighter one, so the fill fades from darker blue at the top to pale at the bottom.
			using (LinearGradientBrush brush = new LinearGradientBrush(ptBottom, ptTop, colorGradient2, colorGradient1))
			{
				gr.FillPath(brush, path);

				// Apply complex graphics settings
				e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
				e.Graphics.PageUnit = GraphicsUnit.Pixel;
				
				gr.DrawPath(SystemPens.ControlDark, path);

				m_rendererGeneral.Draw(gr);
				m_rendererSourceProvider.Draw(gr);
				m_rendererDataFormat.Draw(gr);
				m_rendererWatchGroups.Draw(gr);

				base.OnPaint(e);
			}
		}
	}

	/// <summary>
	/// When the user clicks on the link for the General Info pane.
	/// </summary>
	private void OnEditGeneralClicked_()
	{
		this.raise_EditGeneralClicked();
	}

	/// <summary>
	/// When the user clicks on the link for the Source Provider pane.
	/// </summary>
	void OnEditSourceProviderClicked_()
	{
		this.raise_EditSourceProviderClicked();
	}

	/// <summary>
	/// When the user clicks on the link for the Data Format Pane.
	/// </summary>
	void OnEditDataFormatClicked_()
	{
		this.raise_EditDataFormatClicked();
	}

	/// <summary>
	/// When the user clicks on the link for the Watch Group pane.
	/// </summary>
	void OnEditWatchGroupsClicked_()
	{
		this.raise_EditWatchGroupClicked();
	}

	/// <summary>
	/// Do graphical layout for this object.
	/// </summary>
	private void DoLayout_()
	{
		Rectangle rect = new Rectangle(GuiClr.Layout.s_infoPanelBufferX, GuiClr.Layout.s_infoPanelBufferY, GuiClr.Layout.s_colWidthLarge, GuiClr.Layout.s_generalRowHeight);
		m_rendererGeneral.Bounds = rect;

		// Rows share one height and are stacked with s_controlBuffer between them; with BufferY
		// 10, row height 20 and buffer 5 the rows start at Y 10, 35, 60 and 85.
		rect.Y = rect.Bottom + GuiClr.Layout.s_controlBuffer;
		m_rendererSourceProvider.Bounds = rect;

		rect.Y = rect.Bottom + GuiClr.Layout.s_controlBuffer;
		m_rendererDataFormat.Bounds = rect;

		rect.Y = rect.Bottom + GuiClr.Layout.s_controlBuffer;
		m_rendererWatchGroups.Bounds = rect;

		Rectangle rectCaption = m_rendererGeneral.Bounds;
		rect = m_rendererGeneral.Bounds;
		// Each edit button starts 100 pixels right of its caption row, at the same Y, with the
		// same width and height as the row.
		Rectangle rectEdit = new Rectangle(rect.X + 100, rectCaption.Y, GuiClr.Layout.s_colWidthLarge, GuiClr.Layout.s_generalRowHeight);		
		m_editGeneral.Bounds = rectEdit;

		rectCaption = m_rendererSourceProvider.Bounds;
		rectEdit.Y = rectCaption.Y;
		m_editSourceProvider.Bounds = rectEdit;

		rectCaption = m_rendererDataFormat.Bounds;
		rectEdit.Y = rectCaption.Y;
		m_editDataFormat.Bounds = rectEdit;

		rectCaption = m_rendererWatchGroups.Bounds;
		rectEdit.Y = rectCaption.Y;
		m_editWatchGroups.Bounds = rectEdit;
	}
	
	/// <summary>
	/// When the text source holder gets updated.
	/// </summary>
	private void OnTextSourceChanged_()
	{
		this.Update_();
	}
}
}
