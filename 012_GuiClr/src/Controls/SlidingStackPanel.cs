/*
 * Stacks the visible children one after another along Orientation, with ItemSpacing between them,
 * and reports each child's rectangle to the AnimatingPanel base through GetChildBounds_.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Controls
{
	public class SlidingStackPanel : AnimatingPanel
	{
		public SlidingStackPanel()
		{
		}

		public Orientation Orientation
		{
			get { return (Orientation)GetValue(OrientationProperty); }
			set { SetValue(OrientationProperty, value); }
		}
		public static readonly DependencyProperty OrientationProperty =
		   DependencyProperty.Register("Orientation", typeof(Orientation), typeof(SlidingStackPanel), new FrameworkPropertyMetadata(Orientation.Vertical, FrameworkPropertyMetadataOptions.AffectsMeasure));

		public double ItemSpacing
		{
			get { return (double)GetValue(ItemSpacingProperty); }
			set { SetValue(ItemSpacingProperty, value); }
		}
		public static readonly DependencyProperty ItemSpacingProperty =
			DependencyProperty.Register("ItemSpacing", typeof(double), typeof(SlidingStackPanel), new FrameworkPropertyMetadata(0d, FrameworkPropertyMetadataOptions.AffectsMeasure));

		protected override void GetChildBounds_(Size panelSize, UIElementCollection children, Rect[] bounds)
		{
			bool vertical = Orientation == Orientation.Vertical;
			double spacing = ItemSpacing;
			// Along the stacking axis a child gets unlimited room, so it reports its natural
			// length; across that axis the panel size limits it.
			Size childSize = panelSize;
			if (vertical)
			{
				childSize.Height = Double.PositiveInfinity;
			}
			else
			{
				childSize.Width = Double.PositiveInfinity;
			}

			double pos = 0;
			for (int i = 0; i < children.Count; ++i)
			{
				UIElement child = children[i];
				if (child == null)
					continue;

				// Collapsed children are still measured, but they get no bounds entry and add no
				// spacing; null and collapsed slots in bounds keep whatever they already held.
				child.Measure(childSize);
				if (child.Visibility == Visibility.Collapsed)
					continue;
				Size desiredSize = child.DesiredSize;
				if (vertical)
				{
					bounds[i] = new Rect(0, pos, desiredSize.Width, desiredSize.Height);
					pos += desiredSize.Height;
				}
				else
				{
					bounds[i] = new Rect(pos, 0, desiredSize.Width, desiredSize.Height);
					pos += desiredSize.Width;
				}
				// Spacing follows every visible child, the last one included. Example: vertical,
				// spacing 4, heights 20 and 30 give rects at y 0 and y 24, and pos ends at 58.
				pos += spacing;
			}
		}
	}
}
