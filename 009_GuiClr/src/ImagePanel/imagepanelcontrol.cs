/*
 * Base for a tree of image panel controls. Each node holds its bounds, show state, tooltip and
 * children, copies host, window size, overlays, hot state and caption bar settings down to them,
 * and forwards mouse events to them before it hit-tests itself. A counter batches work: event
 * handlers raise it, any child show or overlay change that arrives meanwhile only sets a flag, and
 * ResumeUpdates_ does a single layout and overlay update when the outermost handler ends. Show is
 * derived from Visible, the panel's hot state and VisibleWhenCold. Optional auto-layout lines
 * shown children up in a bottom-aligned row and sizes this control to fit.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using GuiClr.App;
using GuiClr.Base;

using Owl;

namespace GuiClr.ImagePanel
{
	public partial class ImagePanelControl : ImagePanelObserver
	{
		/// <summary>
		/// Children in insertion order; mouse routing and auto-layout both visit them in this
		/// order.
		/// </summary>
		protected readonly List<ImagePanelControl> m_controls;

		private bool m_bShow;
		private bool m_bVisible;
		private bool m_bVisibleWhenCold;

		private bool m_bHot;
		private Rectangle m_bounds;

		private readonly OverlayWrapper m_pCurrentOverlay;
		private ImagePanelToolTip m_pToolTip;
		private string m_pToolTipText;
		private ImagePanelControl m_pParent;
		private byte m_zIndex;

		/// <summary>
		/// Nesting depth of update suppression; while it is above zero, child change notifications
		/// are only flagged.
		/// </summary>
		private uint m_supressUpdates;
		private bool m_bUpdateOccurred, m_bLayoutOccurred;

		/// <summary>
		/// Auto-layout is active only while the location or the buffer is non-zero.
		/// </summary>
		private Point m_autoLayoutLocation;
		private int m_autoLayoutBuffer;



		public Rectangle Bounds
		{
			get { return m_bounds; }
			set
			{
				// OnBoundsChanged_ runs on every set, even when the value is unchanged, and
				// receives the previous bounds.
				Rectangle oldBounds = m_bounds;
				m_bounds = value;
				OnBoundsChanged_(ref oldBounds);
			}
		}

		public Rectangle AbsoluteBounds
		{
			get
			{
				Size oSize = WindowSize;
				Rectangle oParentBounds = new Rectangle(0, 0, oSize.Width, oSize.Height);

				ImagePanelControl pParent = m_pParent;
				if(pParent != null)
					oParentBounds = pParent.AbsoluteBounds;

				int y;
				// A negative coordinate is an offset from the parent's far edge. With parent
				// bottom 100, height 22 and Y -3, y = -3 + (100 - 22) = 75. With no parent, the
				// window size serves as the parent bounds.
				if(m_bounds.Y >= 0)
					y = m_bounds.Y + oParentBounds.Top;
				else
				{
					int bottom = oParentBounds.Bottom - m_bounds.Height;
					y = m_bounds.Y + bottom;
				}

				int x;
				if(m_bounds.X >= 0)
					x = m_bounds.X + oParentBounds.Left;
				else
				{
					int right = oParentBounds.Right - m_bounds.Width;
					x = m_bounds.X + right;
				}

				return new Rectangle(x, y, m_bounds.Width, m_bounds.Height);
			}
		}

		public bool Show
		{ get { return m_bShow; } }

		public event VoidHandler ShowChanged;

		public bool Visible
		{
			get { return m_bVisible; }
			set
			{
				if(m_bVisible != value)
				{
					m_bVisible = value;

					UpdateShow_();
				}
			}
		}

		public bool VisibleWhenCold
		{
			get { return m_bVisibleWhenCold; }
			set
			{
				if(m_bVisibleWhenCold != value)
				{
					m_bVisibleWhenCold = value;

					UpdateShow_();
				}
			}
		}

		public event VoidHandler CurrentOverlayChanged;

		public string ToolTip
		{
			get { return m_pToolTipText; }
			set
			{
				m_pToolTipText = value;
				// Only a tooltip popup that is already open is updated; a new popup picks up the
				// text when the control next turns hot. Null text closes the popup.
				if(m_pToolTip != null)
				{
					if(m_pToolTipText != null)
						m_pToolTip.Text = value;
					else
					{
						m_pToolTip?.Dispose();
						m_pToolTip = null;
					}
				}
			}
		}

		public byte ZIndex
		{
			get { return m_zIndex; }
			set { m_zIndex = value; }
		}


		public virtual void AddControl(ImagePanelControl pControl)
		{
			pControl.CurrentOverlayChanged += new VoidHandler(OnChildOverlayChanged_);
			pControl.ShowChanged += new VoidHandler(OnChildShowChanged_);
			// The child takes on the shared settings before it is added, and receives the view
			// control only when this control currently has a non-null view.
			pControl.m_pParent = this;
			pControl.Host = Host;
			pControl.WindowSize = WindowSize;
			pControl.EnumeratedOverlays = EnumeratedOverlays;

			bool bVisible;
			using(ViewControl pVC = ViewControl)
			{
				if(pVC.Get() != null) bVisible = true;
				else                  bVisible = false;
			}

			if(bVisible)
			{
				pControl.ViewControl = ViewControl;
			}

			m_controls.Add(pControl);
			DoLayout_();
		}

		public virtual void RemoveControl(ImagePanelControl pControl)
		{
			// Controls not in the list are ignored, and a removed control is disposed.
			if(m_controls.Contains(pControl))
			{
				m_controls.Remove(pControl);
				pControl?.Dispose();
				DoLayout_();
			}
		}

		public void EnableAutoLayout(Point location, int buffer)
		{
			if(m_autoLayoutLocation != location || m_autoLayoutBuffer != buffer)
			{
				m_autoLayoutLocation = location;
				m_autoLayoutBuffer = buffer;
				DoLayout_();
			}
		}

		public override bool OnMouseMove(ref Point point)
		{
			if(m_bShow == false)
				return false;

			++m_supressUpdates;
			bool bHit = false;
			// Every child sees the move so each can update its own hot state, and a hit on any
			// child counts as a hit here.
			foreach(ImagePanelControl pControl in m_controls)
				if(pControl.OnMouseMove(ref point))
					bHit = true;

			// This control tests itself only when no child claims the point, so a child hit leaves
			// this control's hot state unchanged.
			if(bHit == false)
			{
				Rectangle oRect = default(Rectangle);
				if(m_bShow) oRect = AbsoluteBounds;

				bHit = oRect.Contains(point);

				if(bHit != m_bHot)
				{
					m_bHot = bHit;

					OnHotChanged_();

					// Each hot change closes any open tooltip. A new one opens only on becoming
					// hot, with non-empty text and a window to attach to.
					m_pToolTip?.Dispose();
					m_pToolTip = null;

					if(m_bHot && string.IsNullOrEmpty(m_pToolTipText) == false)
					{
						if(Host.WindowControl != null)
						{
							Rectangle absoluteBounds = AbsoluteBounds;
							m_pToolTip = new ImagePanelToolTip(Host.WindowControl, m_pToolTipText, ref absoluteBounds);
						}
					}
				}

				m_pToolTip?.MouseMove(ref point);
			}

			ResumeUpdates_();
			return bHit;
		}

		public override bool OnMouseDown(ref Point point)
		{
			if(m_bShow == false)
				return false;

			++m_supressUpdates;
			foreach(ImagePanelControl pControl in m_controls)
			{
				// The first child to claim the press stops the loop. ResumeUpdates_ runs on both
				// exits so the counter stays balanced.
				if(pControl.OnMouseDown(ref point))
				{
					ResumeUpdates_();
					return true;
				}
			}
			ResumeUpdates_();
			return false;
		}

		public override void OnMouseUp(ref Point point)
		{
			if(m_bShow == false)
				return;

			++m_supressUpdates;
			foreach(ImagePanelControl pControl in m_controls)
				pControl.OnMouseUp(ref point);
			ResumeUpdates_();
		}

		public override void OnMouseLeave()
		{
			++m_supressUpdates;
			foreach(ImagePanelControl pControl in m_controls)
			{
				if(pControl.m_bShow)
				{
					pControl.OnMouseLeave();
				}
			}
			ResumeUpdates_();
		}

		protected bool Hot_
		{ get { return m_bHot; } }

		protected virtual void OnHotChanged_()
		{
		}

		protected virtual void OnBoundsChanged_(ref Rectangle oldBounds)
		{
		}

		protected override void OnViewControlChanged_(ViewControl pOldVC)
		{
			foreach(ImagePanelControl pControl in m_controls)
			{
				pControl.ViewControl = ViewControl;
			}
			UpdateOverlays_();
		}

		protected override void OnWindowSizeChanged_()
		{
			++m_supressUpdates;
			foreach(ImagePanelControl pControl in m_controls)
				pControl.WindowSize = WindowSize;
			ResumeUpdates_();
		}

		protected override void OnHostChanged_()
		{
			foreach(ImagePanelControl pControl in m_controls)
				pControl.Host = Host;
		}

		protected override void OnImagePanelHotChanged_()
		{
			++m_supressUpdates;

			foreach(ImagePanelControl pControl in m_controls)
				pControl.ImagePanelHot = ImagePanelHot;

			// A panel hot change forces this control cold and closes its tooltip, then recomputes
			// Show.
			if(m_bHot)
			{
				m_bHot = false;
				OnHotChanged_();
				m_pToolTip?.Dispose();
				m_pToolTip = null;
			}

			UpdateShow_();
			ResumeUpdates_();
		}

		protected override void OnEnumeratedOverlaysChanged_()
		{
			++m_supressUpdates;
			foreach(ImagePanelControl pControl in m_controls)
				pControl.EnumeratedOverlays = EnumeratedOverlays;
			ResumeUpdates_();
		}

		protected override void OnShowCaptionBarChanged_()
		{
			++m_supressUpdates;
			foreach(ImagePanelControl pControl in m_controls)
				pControl.ShowCaptionBar = ShowCaptionBar;
			ResumeUpdates_();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				// Destruct_, base disposal and release of the overlay wrapper are chained through
				// finally blocks, so each later step still runs if an earlier one throws.
				try
				{
					Destruct_();
				}
				finally
				{
					try
					{
						base.Dispose(true);
					}
					finally
					{
						m_pCurrentOverlay.Dispose();
					}
				}
			}
			else
			{
				try
				{
					Destruct_();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}


		private void Destruct_()
		{
			// Handlers are removed before each child is disposed, so a ShowChanged raised during
			// the child's own disposal does not reach this control.
			foreach(ImagePanelControl pControl in m_controls)
			{
				pControl.CurrentOverlayChanged -= new VoidHandler(OnChildOverlayChanged_);
				pControl.ShowChanged -= new VoidHandler(OnChildShowChanged_);
				pControl?.Dispose();
			}

			m_controls.Clear();

			if(m_bVisible)
			{
				m_bVisible = false;
				UpdateShow_();
			}
			UpdateOverlays_();

			m_pToolTip?.Dispose();
			m_pToolTip = null;
		}

		private ImagePanelControl Parent_
		{
			get { return m_pParent; }
			set { m_pParent = value; }
		}

		private void SuppressUpdates_()
		{
			++m_supressUpdates;
		}

		private void ResumeUpdates_()
		{
			uint supress = m_supressUpdates;

			// Only the outermost resume flushes: at a count of 1, a pending layout runs DoLayout_
			// and then UpdateOverlays_, and both flags reset. For example, OnMouseMove raises the
			// count to 1, a child's ShowChanged sets m_bLayoutOccurred, and this call then lays
			// out and redraws once.
			if(supress <= 1)
			{
				m_supressUpdates = 0;
				if(m_bLayoutOccurred) DoLayout_();
				if(m_bUpdateOccurred || m_bLayoutOccurred) UpdateOverlays_();
				m_bUpdateOccurred = false;
				m_bLayoutOccurred = false;
			}
			else
			{
				m_supressUpdates = supress - 1;
			}
		}

		private void UpdateShow_()
		{
			bool bShow;
			// Show is Visible and (panel hot or VisibleWhenCold).
			if(m_bVisible && (ImagePanelHot || m_bVisibleWhenCold))
				bShow = true;
			else
				bShow = false;

			if(bShow != m_bShow)
			{
				m_bShow = bShow;
				ShowChanged?.Invoke();

				// Only a root control lays out and redraws here; for a child, its parent reacts
				// through its ShowChanged handler.
				if(m_pParent == null)
				{
					DoLayout_();
					UpdateOverlays_();
				}

				if(bShow == false)
				{
					m_pToolTip?.Dispose();
					m_pToolTip = null;
				}
			}
		}

		private void OnChildOverlayChanged_()
		{
			if(m_supressUpdates > 0) m_bLayoutOccurred = true;
			else
			{
				DoLayout_();
				UpdateOverlays_();
			}
		}

		private void OnChildShowChanged_()
		{
			if(m_supressUpdates > 0) m_bLayoutOccurred = true;
			else
			{
				DoLayout_();
				UpdateOverlays_();
			}
		}

		private void DoLayout_()
		{
			// Example with location (10,5), buffer 4 and shown children of 20x20 and 30x24:
			// totalWidth = 24 + 34 = 58 and maxHeight = 24. The children land bottom-aligned at
			// (10,4) and (34,0), and this control gets bounds (0,5,58,24). Hidden children take no
			// space.
			if(m_autoLayoutLocation.X != 0 || m_autoLayoutLocation.Y != 0 || m_autoLayoutBuffer != 0)
			{
				// A count of 1 makes any notification raised while children are moved only set a
				// flag instead of re-entering DoLayout_.
				m_supressUpdates = 1;
				int totalWidth = 0, maxHeight = 0;

				foreach(ImagePanelControl pControl in m_controls)
				{
					if(pControl.m_bShow)
					{
						totalWidth += Math.Abs(m_autoLayoutBuffer) + pControl.m_bounds.Width;
						maxHeight = Math.Max(maxHeight, pControl.m_bounds.Height);
					}
				}
				int x = m_autoLayoutLocation.X;
				foreach(ImagePanelControl pControl in m_controls)
				{
					if(pControl.m_bShow)
					{
						pControl.Bounds = new Rectangle(x, maxHeight - pControl.m_bounds.Height, pControl.m_bounds.Width, pControl.m_bounds.Height);

						// A negative buffer steps x leftward by the buffer plus the child's width.
						if(m_autoLayoutBuffer < 0)
							x += m_autoLayoutBuffer - pControl.m_bounds.Width;
						else
							x += pControl.m_bounds.Width + m_autoLayoutBuffer;
					}
				}

				// ~0 is -1, so a negative layout X makes AbsoluteBounds anchor this control to its
				// parent's right edge.
				int left = m_autoLayoutLocation.X < 0 ? ~0 : 0;
				Bounds = new Rectangle(left, m_autoLayoutLocation.Y, totalWidth, maxHeight);
				m_supressUpdates = 0;
			}
		}
	}
}
