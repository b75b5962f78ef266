/*
 * Clickable image panel control that draws through a label renderer sized to fill its bounds.
 * Pressing while hot marks it pressed and redraws. Releasing clears that state and queues Click
 * through the host window's BeginInvoke rather than raising it inline. The setters and bounds
 * changes redraw only when something actually changed.
 */
using System.Drawing;
using System.Windows.Forms;
using GuiClr.App;
using GuiClr.Base;
using GuiClr.Base.Helpers;
using Owl;


namespace GuiClr.ImagePanel
{
	public class ImagePanelButton : ImagePanelControl
	{
		private readonly LabelRenderer m_label;
		private bool m_bPressed;

		public string Text
		{
			set
			{
				// Null text and unchanged text are ignored, so neither causes a redraw.
				if(value != null && value != m_label.Text)
				{
					m_label.Text = value;
					UpdateOverlay_();
				}
			}
		}

		public Bitmap Image
		{
			set
			{
				if(value != null)
				{
					m_label.Image = value;
					UpdateOverlay_();
				}
			}
		}

		public Padding Padding
		{
			set
			{
				if(m_label.Padding != value)
				{
					m_label.Padding = value;
					UpdateOverlay_();
				}
			}
		}

		public void ResizeToContent()
		{
			// Places the button at (0,0) with the label's required size; the Bounds setter then
			// resizes the label through OnBoundsChanged_.
			Size oSize = m_label.GetRequiredSize();
			Point oPoint = new Point(0, 0);
			Bounds = new Rectangle(oPoint, oSize);
		}

		public event VoidHandler Click;

		public override bool OnMouseDown(ref Point point)
		{
			// Claims the press only when the button is shown and under the pointer. The base is
			// not called, so child controls get no mouse-down.
			if(Show && Hot_)
			{
				m_bPressed = true;
				UpdateOverlay_();
				return true;
			}
			return false;
		}

		public override void OnMouseUp(ref Point point)
		{
			base.OnMouseUp(ref point);
			if(m_bPressed)
			{
				m_bPressed = false;
				UpdateOverlay_();
				// Click is queued rather than invoked directly, so its handlers run after this
				// mouse-up handling returns.
				Host.WindowControl.BeginInvoke(new VoidHandler(OnClick_));
			}
		}

		protected virtual void OnClick_()
		{
			Click?.Invoke();
		}

		protected override void OnBoundsChanged_(ref Rectangle oldBounds)
		{
			Size oldSize = oldBounds.Size;
			Size newSize = Bounds.Size;
			// Only a size change matters, because the label sits at the origin in local
			// coordinates.
			if(oldSize != newSize)
			{
				Size size = Bounds.Size;
				Point point = new Point(0, 0);
				m_label.Bounds = new Rectangle(point, size);
				UpdateOverlay_();
			}
		}

		protected override void OnHotChanged_()
		{
			UpdateOverlay_();
		}

		protected override void OnImagePanelHotChanged_()
		{
			UpdateOverlay_();
			base.OnImagePanelHotChanged_();
		}

		protected override void OnViewControlChanged_(ViewControl pOldVC)
		{
			base.OnViewControlChanged_(pOldVC);
			if(pOldVC.Get() == null)
				UpdateOverlay_();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				try
				{
					base.Dispose(true);
				}
				finally
				{
					// The label is disposed in finally, so it is released even if base disposal
					// throws.
					m_label.Dispose();
				}
			}
			else
			{
				base.Dispose(false);
			}
		}


		private void Destruct_()
		{
		}
	}
}
