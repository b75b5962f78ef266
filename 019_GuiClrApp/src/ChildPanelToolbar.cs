/*
 * Lays out and shows a row of small bitmap buttons over a child panel's view area, visible only
 * while the toolbar is enabled and the mouse is over the panel. The static constructor builds the
 * normal and hot bitmaps once, shared by every instance. The constructor adds close and focus
 * buttons on the right, hooks the panel's mouse, double-click and size events, and sets itself as
 * the panel's Toolbar. Buttons live in a left list and a right list: DoLayout_ places them from
 * the view area's top corners, and UpdateVisible_ applies the combined visibility flag to each
 * button and then repaints the panel.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

using EagleClr;

using GuiClr;
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;
using GuiClr.Res;
using ResourceLoader = GuiClr.Res.ResourceLoader;

namespace GuiClr.App
{
	public class ChildPanelToolbar : IDisposable
	{
		#region Static Constructor

		/// <summary>
		/// Each pair differs only in border state, plain (0) or Hot, and each bitmap is square at
		/// the button size.
		/// </summary>
		static ChildPanelToolbar()
		{
			ms_pCloseBitmap = DrawHelper.CreateOverlayBitmap(k_buttonHeight, k_buttonHeight, ResourceLoader.GetBitmap("OverlayClose"), 0);
			ms_pCloseHotBitmap = DrawHelper.CreateOverlayBitmap(k_buttonHeight, k_buttonHeight, ResourceLoader.GetBitmap("OverlayClose"), BorderState_t.Hot);

			ms_pMaximizeBitmap = DrawHelper.CreateOverlayBitmap(k_buttonHeight, k_buttonHeight, ResourceLoader.GetBitmap("OverlayMaximize"), 0);
			ms_pMaximizeHotBitmap = DrawHelper.CreateOverlayBitmap(k_buttonHeight, k_buttonHeight, ResourceLoader.GetBitmap("OverlayMaximize"), BorderState_t.Hot);

			ms_pRestoreBitmap = DrawHelper.CreateOverlayBitmap(k_buttonHeight, k_buttonHeight, ResourceLoader.GetBitmap("OverlayRestore"), 0);
			ms_pRestoreHotBitmap = DrawHelper.CreateOverlayBitmap(k_buttonHeight, k_buttonHeight, ResourceLoader.GetBitmap("OverlayRestore"), BorderState_t.Hot);
		}

		#endregion


		#region ChildPanelToolbar Implementation

		public ChildPanelToolbar(ChildPanelDeprecated panel)
		{
			// This must be set before AddToRight runs, because layout reads the panel's view area
			// and the add methods repaint the panel.
			m_panel = panel;

			// Create the caption close button.
			m_closeButton = new WindowlessBitmapButton(panel);
			m_closeButton.Normal = ms_pCloseBitmap;
			m_closeButton.Hot = ms_pCloseHotBitmap;
			m_closeButton.ToolTip = Localization.GetString("ImagePanelCloseButtonToolTip");
			m_closeButton.Click += OnCloseButtonClick_;
			// The close button is added to the right list first, so it sits at the far right and
			// the focus button lands just to its left.
			AddToRight(m_closeButton);

			// Create the focus button.
			m_focusButton = new WindowlessBitmapButton(panel);
			m_focusButton.Click += OnFocusButtonClick_;
			AddToRight(m_focusButton);

			// Register event handlers.
			panel.MouseEnter += OnMouseEnter_;
			panel.MouseLeave += OnMouseLeave_;
			panel.DoubleClick += OnDoubleClick_;
			panel.SizeChanged += OnSizeChanged_;
			panel.Toolbar = this;

			// If the panel has no parent view panel yet, this call leaves the focus button's
			// images and tooltip unset. The next mouse enter tries again.
			UpdateFocusButton_();
		}

		#endregion


		#region IDisposable Implementation

		/// <summary>
		/// Only the two buttons created in the constructor are disposed here, not buttons added by
		/// callers or the shared static bitmaps.
		/// </summary>
		public virtual void Dispose()
		{
			m_closeButton.Dispose();
			m_focusButton.Dispose();
		}

		#endregion


		#region Public Methods

		public void AddToLeft(WindowlessBitmapButton pButton)
		{
			// A new button takes the current visibility so it matches its siblings. Every button's
			// position is then recomputed.
			pButton.Visible = (m_bVisible && m_bHot);
			m_leftButtons.Add(pButton);
			DoLayout_();
			m_panel.Invalidate();
		}

		public void AddToRight(WindowlessBitmapButton pButton)
		{
			pButton.Visible = (m_bVisible && m_bHot);
			m_rightButtons.Add(pButton);
			DoLayout_();
			m_panel.Invalidate();
		}

		public void Remove(WindowlessBitmapButton pButton)
		{
			m_leftButtons.Remove(pButton);
			m_rightButtons.Remove(pButton);
			DoLayout_();

			// A repaint is only needed while the buttons are being shown.
			if (m_bVisible && m_bHot)
			{
				m_panel.Invalidate();
			}
		}

		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification="This member has a more complex side effect than a normal property (e.g. setter calls UpdateVisible_).")]
		public bool Visible
		{
			get { return m_bVisible; }
			set
			{
				// Returning early when the value is unchanged avoids a needless pass over the
				// buttons and a repaint.
				if (m_bVisible == value) return;

				m_bVisible = value;
				UpdateVisible_();
			}
		}

		public void DoLayout()
		{
			DoLayout_();
		}

		public static int ButtonSize
		{
			get
			{
				return k_buttonHeight;
			}
		}

		#endregion


		#region Private Methods

		private void OnMouseEnter_(object sender, EventArgs e)
		{
			// The guard makes repeated enter events cheap. Focus images are refreshed on each
			// fresh hover, so they reflect focus changes made elsewhere.
			if (m_bHot) return;

			m_bHot = true;

			UpdateFocusButton_();
			UpdateVisible_();
		}

		private void OnMouseLeave_(object sender, EventArgs e)
		{
			if (!m_bHot) return;

			m_bHot = false;

			UpdateVisible_();
		}

		private void OnDoubleClick_(object sender, EventArgs e)
		{
			ToggleFocus_();
		}

		private void OnSizeChanged_(object sender, EventArgs e)
		{
			DoLayout_();
		}

		private void OnCloseButtonClick_()
		{
			if (m_panel != null) m_panel.Close();
		}

		private void OnFocusButtonClick_()
		{
			ToggleFocus_();
		}

		private void ToggleFocus_()
		{
			if ((m_panel == null) || (m_panel.ParentViewPanel == null)) return;

			UpdateFocusButton_();
		}

		private void UpdateFocusButton_()
		{
			// The image choice depends only on whether the parent view panel has a focused panel:
			// none shows maximize, any shows restore.
			if ((m_panel == null) || (m_panel.ParentViewPanel == null)) return;

			if (m_panel.ParentViewPanel.FocusedPanel == null)
			{
				m_focusButton.Normal = ms_pMaximizeBitmap;
				m_focusButton.Hot = ms_pMaximizeHotBitmap;
				m_focusButton.ToolTip = Localization.GetString("ImagePanelFocusModeMaximizeToolTip");
			}
			else
			{
				m_focusButton.Normal = ms_pRestoreBitmap;
				m_focusButton.Hot = ms_pRestoreHotBitmap;
				m_focusButton.ToolTip = Localization.GetString("ImagePanelFocusModeRestoreToolTip");
			}
		}

		private void UpdateVisible_()
		{
			// Buttons show only when the toolbar is enabled and the mouse is over the panel.
			bool bVisible = m_bVisible && m_bHot;

			foreach (WindowlessBitmapButton pButton in m_leftButtons)
			{
				pButton.Visible = bVisible;
			}

			foreach (WindowlessBitmapButton pButton in m_rightButtons)
			{
				pButton.Visible = bVisible;
			}

			m_panel.Invalidate();
		}

		private void DoLayout_()
		{
			if (m_panel == null) return;

			// For a view area with Left 0, Top 0 and Right 200, left buttons land at x 5, 30, 55
			// (a step of 22 + 3) and y 5. Right buttons go at x 173, 148, 123, so the first one
			// added stays outermost.
			Rectangle rc = m_panel.ViewArea;
			Point pt = new Point(k_captionButtonOffsetX + rc.Left,
			                     k_captionButtonOffsetY + rc.Top);

			foreach (WindowlessBitmapButton pButton in m_leftButtons)
			{
				pButton.Location = pt;
				pt.X += k_buttonHeight + k_captionButtonBuffer;
			}

			pt = new Point(rc.Right - k_captionButtonOffsetX - k_buttonHeight,
			               k_captionButtonOffsetY + rc.Top);

			foreach (WindowlessBitmapButton pButton in m_rightButtons)
			{
				pButton.Location = pt;
				pt.X -= k_buttonHeight + k_captionButtonBuffer;
			}
		}

		#endregion


		#region Private Members

		private const int k_labelOverlaySize = 70;

		/// <summary>
		/// Buttons are square, so this value serves as the width too, both in layout and in the
		/// bitmap size.
		/// </summary>
		private const int k_buttonHeight = 22;

		private const int k_captionButtonOffsetX = 5;
		private const int k_captionButtonOffsetY = 5;

		private const int k_captionButtonBuffer = 3;

		private ChildPanelDeprecated m_panel;

		private bool m_bHot;
		private bool m_bVisible = true;

		private WindowlessBitmapButton m_closeButton;
		private WindowlessBitmapButton m_focusButton;

		private List<WindowlessBitmapButton> m_leftButtons = new List<WindowlessBitmapButton>();
		private List<WindowlessBitmapButton> m_rightButtons = new List<WindowlessBitmapButton>();

		private static Bitmap ms_pCloseBitmap;
		private static Bitmap ms_pCloseHotBitmap;

		private static Bitmap ms_pMaximizeBitmap;
		private static Bitmap ms_pMaximizeHotBitmap;

		private static Bitmap ms_pRestoreBitmap;
		private static Bitmap ms_pRestoreHotBitmap;

		#endregion
	}
}
