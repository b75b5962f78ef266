/*
 * Shows a drop-down button pinned to the top-right of the panel that switches the state manager's
 * default device tree view between physical and site views. A click opens a context menu under the
 * button, and the button keeps its highlighted look until the menu closes. The panel paints the
 * button's background and arrow itself, and re-lays the button out on each resize. The site-view
 * permission shows or hides the button. Dispose unhooks the state-manager and permission handlers
 * before releasing the drawing objects.
 */
namespace GuiClr.DeviceTree
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	using GuiClr.App;
	using GuiClr.Base.Controls;
	using GuiClr.Base.Helpers;
	using GuiClr.Forms;


	public partial class SystemExplorerPanel : DockablePanel
	{
		/// <summary>
		/// Uses m_pUserRightsVC, so it must be set before disposal.
		/// </summary>
		private void DisconnectFromSM_()
		{
			StateManager.DefaultDeviceTreeViewChanged -= new VoidHandler( OnViewChanged_ );
			m_pUserRightsVC.PermissionChanged[Permission_t.SiteView] -= new BoolHandler( OnSiteViewAllowedChanged_ );
		}

		private void DisposeSelf_()
		{
			((IDisposable)this).Dispose();
		}

		/// <summary>
		/// In the managed branch, each later Dispose sits in a finally, so the button, menu, pen
		/// and brushes are still released if an earlier step throws.
		/// </summary>
		protected override void Dispose(  bool bManagedResourcesOnly  )
		{
			if ( bManagedResourcesOnly )
			{
				try
				{
					this.DisconnectFromSM_();
				}
				finally
				{
					try
					{
						base.Dispose( bManagedResourcesOnly );
					}
					finally
					{
						try
						{
							((IDisposable)m_button).Dispose();
						}
						finally
						{
							try
							{
								((IDisposable)m_menu).Dispose();
							}
							finally
							{
								try
								{
									((IDisposable)m_buttonHotPen).Dispose();
								}
								finally
								{
									try
									{
										((IDisposable)m_buttonPressedBrush).Dispose();
									}
									finally
									{
										((IDisposable)m_buttonHotBrush).Dispose();
									}
								}
							}
						}
					}
				}
			}
			else
			{
				try
				{
					this.DisposeSelf_();
				}
				finally
				{
					base.Dispose( bManagedResourcesOnly );
				}
			}
		}

		protected override void OnSizeChanged(  EventArgs e  )
		{
			base.OnSizeChanged( e );

			// Re-laying out on every resize keeps the button anchored to the right edge as the
			// width changes.
			DoLayout_();
			this.Invalidate();
		}

		
		private void DoLayout_()
		{
			Size clientSize = this.ClientSize;
			// For example, with a client width of 300, a button width of 20 and a buffer of b, the
			// button sits at x = 280 - b, y = 1.
			Rectangle rControl = new Rectangle
			(
				clientSize.Width - GuiClr.Layout.s_controlBuffer - m_buttonSize.Width,
				1,
				m_buttonSize.Width,
				m_buttonSize.Height
			);
			m_button.Bounds = rControl;
		}

		
		/// <summary>
		/// This starts empty, so the button has zero size until this is given a value.
		/// </summary>
		private Size m_buttonSize = new Size();

		
		private void OnViewChanged_()
		{
			UpdateButton_();
			this.Invalidate();
		}

		private Bitmap m_pDropArrowBmp = null;
		private readonly SolidBrush m_buttonHotBrush = new SolidBrush( ColorTranslator.FromOle( 0xE0DAC4 ) );
		private readonly SolidBrush m_buttonPressedBrush = new SolidBrush( ColorTranslator.FromOle( 0xA0968F ) );
		private readonly Pen m_buttonHotPen = new Pen( ColorTranslator.FromOle( 0x0 ) );
		private readonly ContextMenuStrip m_menu = new ContextMenuStrip();
		/// <summary>
		/// While this is set, the button keeps its hot look; it is cleared in OnMenuClosed_.
		/// </summary>
		private bool m_bMenuShown = false;


		private void OnButtonBackgroundPaint_(   object sender,   PaintEventArgs e  )
		{
			Graphics g = e.Graphics;
			g.PageUnit = GraphicsUnit.Pixel;

			Rectangle r;
			// Pressed wins over hot; if neither applies, only the arrow is drawn.
			if ( m_button.Pressed )
			{
				r = m_button.Bounds;
				g.FillRectangle( m_buttonPressedBrush,  r );
			}
			else if ( m_button.Hot  ||  m_bMenuShown )
			{
				Rectangle rFill = m_button.Bounds;
				g.FillRectangle( m_buttonHotBrush,  rFill );

				Rectangle rDraw = m_button.Bounds;
				g.DrawRectangle( m_buttonHotPen,  rDraw );
			}

			// Draw the drop down.
			Rectangle rParentBounds = m_button.Bounds;
			Rectangle rBounds = m_button.Bounds;
			Rectangle rImg11 = m_button.Bounds;

			// This centres the arrow vertically; for example, a height of 20 and a bitmap height
			// of 8 give an offset of 6.
			int iTopOffset = (rBounds.Height - m_pDropArrowBmp.Height) / 2;

			g.DrawImage
			( 
				m_pDropArrowBmp, 
				rImg11.Left + 5, 
				rParentBounds.Top + iTopOffset, 
				m_pDropArrowBmp.Width, 
				m_pDropArrowBmp.Height
			);
		}

		
		private void OnButtonClick_()
		{
			Rectangle rBounds = m_button.Bounds;

			// Just need the bottom left corner as the menu will flap open as appropriate.
			Rectangle rCtrlBounds = m_button.Bounds;
			Point ptBottomLeft = new Point( rCtrlBounds.Left, rBounds.Bottom );
			// The button bounds are in panel coordinates, so they are converted to screen
			// coordinates for Show.
			Point pt = this.PointToScreen( ptBottomLeft );

			m_menu.Show( pt );
			m_bMenuShown = true;

			this.Invalidate();
		}


		private StateManager m_pStateMgr = null;
		private readonly WindowlessButton m_button = new WindowlessButton();
		private UserRightsVC m_pUserRightsVC = null;



		private void OnPhysicalViewClick_(   object sender,   EventArgs e  )
		{
			m_pStateMgr.DefaultDeviceTreeView = DeviceTreeView.Physical;
		}

		private void OnSiteViewClick_(   object sender,   EventArgs e  )
		{
			GuiManager gm = GuiManager.Instance;
			// The view changes only when EditEmptySites returns true; otherwise it stays as it
			// was.
			if ( gm.EditEmptySites() )
			{
				m_pStateMgr.DefaultDeviceTreeView = DeviceTreeView.Site;
			}
		}

		private void OnMenuClosed_(   object sender,   ToolStripDropDownClosedEventArgs e  )
		{
			m_bMenuShown = false;
			this.Invalidate();
		}

		private void OnSiteViewAllowedChanged_(   bool bAllowed  )
		{
			// Hides the view switcher whenever site view is not permitted.
			m_button.Visible = bAllowed;
		}

	}
}
