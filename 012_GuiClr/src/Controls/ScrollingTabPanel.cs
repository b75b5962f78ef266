/*
 * Lays tabs out in one row and slides that row sideways with an animated translate when a tab asks
 * to be brought into view. MeasureOverride records how wide the visible window is and pulls the
 * view back when it would run past the row's end. RequestBringIntoView requests choose a new
 * start, and Scroll_ animates the shared transform and records that start.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace GuiClr.Controls
{
	/// <summary>
	/// Named apart from GuiClr.App.TabPanel (019), which the callers that see both namespaces mean.
	/// Tabs are laid left to right. Scrolling moves the whole panel through a translate transform,
	/// with m_viewStart..m_viewStart+m_viewSize as the visible window.
	/// </summary>
	class ScrollingTabPanel : Panel
	{
		private double m_viewStart;
		private double m_viewSize;
		private double m_totalWidth;
		/// <summary>
		/// Same object as the panel's RenderTransform; Scroll_ animates its X to minus the view
		/// start.
		/// </summary>
		private TranslateTransform m_transform = new TranslateTransform();

		public ScrollingTabPanel()
		{
			RequestBringIntoView += OnRequestBringIntoView_;
			RenderTransform = m_transform;
		}

		#region Layout
		protected override Size MeasureOverride(Size availableSize)
		{
			double width = 0;
			double height = 0;
			foreach (UIElement child in InternalChildren)
			{
				child.Measure(availableSize);
				Size size = child.DesiredSize;
				width += size.Width;
				height = Math.Max(height, size.Height);
			}
			m_totalWidth = width;
			// Example: tabs 120, 80 and 150 wide sum to 350; with 300 available the view is 300
			// wide, and a view start of 100 (100 + 300 > 350) is pulled back to 50.
			m_viewSize = Math.Min(width, availableSize.Width);
			if (m_viewStart + m_viewSize > width)
			{
				Scroll_(Math.Max(width - m_viewSize, 0));
			}
			return new Size(Math.Min(width, availableSize.Width), Math.Min(height, availableSize.Height));
		}

		protected override Size ArrangeOverride(Size finalSize)
		{
			double x = 0;
			foreach (UIElement child in InternalChildren)
			{
				double width = child.DesiredSize.Width;
				child.Arrange(new Rect(x, 0, width, finalSize.Height));
				x += width;
			}
			return new Size(finalSize.Width, finalSize.Height);
		}
		#endregion

		#region Animated scrolling
		private void OnRequestBringIntoView_(object sender, RequestBringIntoViewEventArgs e)
		{
			// Marked handled before any check, so even ignored requests stop bubbling to
			// ancestors.
			e.Handled = true;
			if (!(e.TargetObject is UIElement target))
			{
				return;
			}

			if (!target.IsDescendantOf(this))
			{
				return;
			}

			Rect r = target.TransformToAncestor(this).TransformBounds(new Rect(target.RenderSize));

			bool zeroSize = r.Width == 0 && r.Height == 0;
			if (zeroSize)
			{
				// A tab not yet laid out reports zero size; forcing a layout pass lets its bounds
				// be read again.
				UpdateLayout();
				r = target.TransformToAncestor(this).TransformBounds(new Rect(target.RenderSize));
			}

			if (r.Width == 0)
			{
				return;
			}

			if (r.Left < m_viewStart)
			{
				Scroll_(r.X);
				return;
			}

			// Example: a view of 100..400 and a tab at 350..450 give Scroll_(150), so the view
			// ends at the tab's right edge.
			if (r.Right > m_viewStart + m_viewSize)
			{
				Scroll_(Math.Max(r.Right - m_viewSize, 0));
			}
		}

		void Scroll_(double x)
		{
			if (m_viewStart == x)
			{
				return;
			}

			var offsetAnimation = new DoubleAnimation(m_transform.X,
								  -x, new Duration(new TimeSpan(0, 0, 0, 0, 200)),
								  FillBehavior.HoldEnd)
			{
				AccelerationRatio = .5,
				DecelerationRatio = .5
			};

			m_transform.BeginAnimation(TranslateTransform.XProperty, offsetAnimation);
			// Set at once rather than when the animation ends, so later requests compare against
			// the target position.
			m_viewStart = x;
		}
		#endregion
	}
}
