/*
 * Detail panel for a single alarm. The left column shows the name, the activation history, an
 * optional acknowledgment note area and a grid of action buttons. The right area holds an image
 * panel under its toolbar. State flags decide which parts are placed and where, and every size
 * change reruns the layout and repaints. The panel holds an alarm view reference and a native
 * implementation holder, and subscribes to alarm info and config changes. On disposal it detaches
 * those handlers before releasing the formatter, the controls, the native part and the reference.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using GuiClr.Base.Helpers;
using NativeHandles;

namespace GuiClr
{
	namespace Alarms
	{
		internal partial class AlarmInfoPanel : Panel
		{
			private GuiClr.Base.Controls.Label m_pNameLabel;
			private GroupBox m_pHistoryGroupBox;
			private AlarmHistoryList m_pHistoryList;
			private GroupBox m_pAckGroupBox;
			private TextBox m_pAckNoteTextBox;
			private GuiClr.Base.Controls.Button m_pAckButton;
			private GuiClr.Base.Controls.Button m_pPurgeButton;
			private GuiClr.Base.Controls.Button m_pClaimButton;
			private GuiClr.Base.Controls.Button m_pUnclaimButton;
			private GuiClr.Base.Controls.Button m_pViewButton;
			private GuiClr.Base.Controls.Button m_pPixelSearchButton;
			private GuiClr.Base.Controls.Button m_pExportButton;
			private GuiClr.Base.Controls.Button m_pBookmarkButton;
			private GuiClr.ViewWindow.ViewWindow m_pParent;
			private Panel m_pImagePanelParent;
			private AlarmImagePanelToolbar m_pImagePanelToolbar;
			private GuiClr.ImagePanel.ImagePanel m_pImagePanel;
			private readonly AlarmViewRef m_pAlarmVC;
			private GuiClr.App.StreamGroupVC m_pPlaybackStreamGroupVC;
			private DateTimeFormatter m_pDateTimeFormatter;
			/// <summary>
			/// Flags read by DoLayout_. Acknowledged places the purge, pixel search and export
			/// buttons; can-acknowledge places the note group; can-claim and assigned-to-me add the
			/// claim and unclaim buttons.
			/// </summary>
			private Boolean m_bAssignedToMe;
			private Boolean m_bAssignedToSomeoneElse;
			private Boolean m_bAcknowledged;
			private Boolean m_bCanAcknowledge;
			private Boolean m_bCanClaim;
			private readonly AlarmInfoNativeHolder m_pNativeImpl;

			/// <summary>
			/// Status icons are loaded once and shared by every panel.
			/// </summary>
			private static Bitmap ms_pActiveBmp = ResourceLoader.GetBitmap("AlarmActive");
			private static Bitmap ms_pAssignedBmp = ResourceLoader.GetBitmap("AlarmAssigned");
			private static Bitmap ms_pAssignedToMeBmp = ResourceLoader.GetBitmap("AlarmAssignedToMe");
			private static Bitmap ms_pAcknowledgedBmp = ResourceLoader.GetBitmap("AlarmAcknowledged");

			public Boolean Active
			{
				get
				{
					return m_pImagePanel.Active;
				}
				// Activation and tracker registration always change together; the image panel
				// takes selection only when it is activated.
				set
				{
					m_pImagePanel.Active = value;
					m_pImagePanel.RegisterModeWithTracker = value;
					if (value)
						m_pImagePanel.SelectPanel();
				}
			}

			/// <summary>
			/// Raw pointer owned by the holder; it stays valid only until the holder is disposed in
			/// Dispose.
			/// </summary>
			private unsafe AlarmInfoPanelNativeImpl* NativeImpl
			{
				get { return m_pNativeImpl.GetRef(); }
			}

			/// <summary>
			/// Layout depends on the client size, so it is recomputed before the repaint is
			/// requested.
			/// </summary>
			protected override void OnSizeChanged(EventArgs e)
			{
				base.OnSizeChanged(e);
				DoLayout_();
				Invalidate();
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				Graphics pGraphics = e.Graphics;
				base.OnPaint(e);

				pGraphics.Clear(SystemColors.Control);

				// Width and height are reduced by one so the right and bottom edges of the outline
				// fall inside the client area.
				RectangleF bounds = new RectangleF(0f, 0f, Width - 1, Height - 1);
				GraphicsPath pPath = DrawHelper.CreateRoundedRectangle(bounds, 15f);

				pGraphics.FillPath(SystemBrushes.Window, pPath);
				// Antialiasing is set after the fill, so it applies only to the outline.
				e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
				e.Graphics.PageUnit = GraphicsUnit.Pixel;
				pGraphics.DrawPath(SystemPens.ControlDark, pPath);
			}

			private void DoLayout_()
			{
				int left = s_margin;
				// The left column takes 45% of the client width, truncated. At 1000 pixels this is
				// 450, and the name label is stretched to that width.
				int columnWidth = (int)(ClientSize.Width * 0.45);

				GuiClr.Layout.Position(m_pNameLabel, left, s_margin);
				GuiClr.Layout.Stretch(m_pNameLabel, columnWidth, s_nameLabelHeight);

				int top = m_pNameLabel.Bottom + GuiClr.Layout.s_controlBufferLarge;
				// Group boxes keep a fixed size and are centred in the left column. For example, a
				// 300-wide box in a 450 column starts 75 pixels in, plus the margin.
				GuiClr.Layout.Position(m_pHistoryGroupBox, (columnWidth - s_historyGroupBoxWidth) / 2 + left, top);
				GuiClr.Layout.Stretch(m_pHistoryGroupBox, s_historyGroupBoxWidth, s_historyGroupBoxHeight);

				GuiClr.Layout.Position(m_pHistoryList, GuiClr.Layout.s_groupBoxBufferSideSmall, GuiClr.Layout.s_groupBoxBufferTopSmall);
				GuiClr.Layout.Stretch(m_pHistoryList,
					s_historyGroupBoxWidth - GuiClr.Layout.s_groupBoxBufferSideSmall * 2,
					s_historyGroupBoxHeight - GuiClr.Layout.s_groupBoxBufferTopSmall - GuiClr.Layout.s_groupBoxBufferBottomSmall);

				top = GuiClr.Layout.BelowLarge(m_pHistoryGroupBox);

				// The note group takes vertical space only when the alarm can be acknowledged.
				// Otherwise the buttons start directly below the history box.
				if (m_bCanAcknowledge)
				{
					GuiClr.Layout.Stretch(m_pAckGroupBox, s_ackGroupBoxWidth, s_ackGroupBoxHeight);
					GuiClr.Layout.Position(m_pAckGroupBox, (columnWidth - s_ackGroupBoxWidth) / 2 + left, top);

					// The acknowledge button sits in the group's bottom-right corner, and the note
					// box fills the space above it and to its left.
					GuiClr.Layout.Position(m_pAckButton,
						m_pAckGroupBox.Width - m_pAckButton.Width - GuiClr.Layout.s_groupBoxBufferSideSmall,
						m_pAckGroupBox.Height - m_pAckButton.Height - GuiClr.Layout.s_groupBoxBufferBottomSmall);

					GuiClr.Layout.Position(m_pAckNoteTextBox, GuiClr.Layout.s_groupBoxBufferSideSmall, GuiClr.Layout.s_groupBoxBufferTopSmall);
					GuiClr.Layout.Stretch(m_pAckNoteTextBox,
						m_pAckGroupBox.Width - m_pAckNoteTextBox.Left - GuiClr.Layout.s_groupBoxBufferSideSmall,
						m_pAckButton.Top - m_pAckNoteTextBox.Top - GuiClr.Layout.s_controlBuffer);

					top = GuiClr.Layout.Below(m_pAckGroupBox);
				}

				// Buttons fill a centred two-column grid. bLeft tracks the next free column, and
				// top advances only when a right-column placement completes a row.
				int buttonsWidth = GuiClr.Layout.s_controlBufferLarge + s_buttonWidth * 2;
				int leftColumn = (columnWidth - buttonsWidth) / 2 + left;
				int rightColumn = GuiClr.Layout.s_controlBufferLarge + s_buttonWidth + leftColumn;

				Boolean bLeft = true;

				// When the alarm is acknowledged, Purge takes the left cell of the first row and
				// leaves the right cell for the next button.
				if (m_bAcknowledged)
				{
					GuiClr.Layout.Position(m_pPurgeButton, leftColumn, top);
					bLeft = false;
				}

				if (m_bCanClaim)
				{
					GuiClr.Layout.Position(m_pClaimButton, bLeft ? leftColumn : rightColumn, top);
					bLeft = !bLeft;
					if (bLeft)
						top = GuiClr.Layout.Below(m_pClaimButton);
				}

				if (m_bAssignedToMe)
				{
					GuiClr.Layout.Position(m_pUnclaimButton, bLeft ? leftColumn : rightColumn, top);
					bLeft = !bLeft;
					if (bLeft)
						top = GuiClr.Layout.Below(m_pUnclaimButton);
				}

				// View and Bookmark are placed in every state. Example: acknowledged, not
				// claimable and not assigned to me gives Purge and View on the first row, Pixel
				// search and Export on the second, and Bookmark alone on the third.
				GuiClr.Layout.Position(m_pViewButton, bLeft ? leftColumn : rightColumn, top);
				bLeft = !bLeft;
				if (bLeft)
					top = GuiClr.Layout.Below(m_pViewButton);

				if (m_bAcknowledged)
				{
					GuiClr.Layout.Position(m_pPixelSearchButton, bLeft ? leftColumn : rightColumn, top);
					bLeft = !bLeft;
					if (bLeft)
						top = GuiClr.Layout.Below(m_pPixelSearchButton);
				}

				if (m_bAcknowledged)
				{
					GuiClr.Layout.Position(m_pExportButton, bLeft ? leftColumn : rightColumn, top);
					bLeft = !bLeft;
					if (bLeft)
						top = GuiClr.Layout.Below(m_pExportButton);
				}

				// Bookmark is placed last, so top is not advanced after it.
				GuiClr.Layout.Position(m_pBookmarkButton, bLeft ? leftColumn : rightColumn, top);

				// The image area starts one large buffer to the right of the name label and fills
				// the rest of the client area inside the margins.
				GuiClr.Layout.Position(m_pImagePanelParent, m_pNameLabel.Right + GuiClr.Layout.s_controlBufferLarge, s_margin);
				GuiClr.Layout.Stretch(m_pImagePanelParent,
					ClientSize.Width - s_margin - m_pImagePanelParent.Left,
					ClientSize.Height - s_margin * 2);

				GuiClr.Layout.Position(m_pImagePanelToolbar, 0, 0);
				GuiClr.Layout.Stretch(m_pImagePanelToolbar, m_pImagePanelParent.Width);

				// The image panel sits under the toolbar and takes the remaining height of its
				// parent.
				GuiClr.Layout.Position(m_pImagePanel, 0, m_pImagePanelToolbar.Height);
				GuiClr.Layout.Stretch(m_pImagePanel, m_pImagePanelParent.Width, m_pImagePanelParent.Height - m_pImagePanel.Top);
			}

			protected override void Dispose(Boolean disposing)
			{
				if (disposing)
				{
					try
					{
						// Handlers are detached first so the alarm stops calling back into a panel
						// that is being torn down.
						m_pAlarmVC.op_MemberSelection().AlarmInfoChanged -= new AlarmInfoHandler(OnAlarmInfoChanged_);
						m_pAlarmVC.op_MemberSelection().AlarmConfigChanged -= new AlarmConfigHandler(OnAlarmConfigChanged_);

						if (m_pDateTimeFormatter != null)
							((IDisposable)m_pDateTimeFormatter).Dispose();
						m_pDateTimeFormatter = null;
					}
					finally
					{
						// Nested finally blocks make the base, native holder and alarm reference
						// disposals run even if an earlier step throws.
						try
						{
							base.Dispose(true);
						}
						finally
						{
							try
							{
								m_pNativeImpl.Dispose();
							}
							finally
							{
								((IDisposable)m_pAlarmVC).Dispose();
							}
						}
					}
				}
				else
				{
					// The finalizer path reaches only the base; the members are not touched.
					base.Dispose(false);
				}
			}
		}
	}
}
