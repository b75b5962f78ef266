/*
 * A WPF element that hosts children on a fixed 1000x1000 grid and maps that grid onto the
 * displayed image. Once loaded, it finds the enclosing ImagePanel and listens for metadata
 * changes. A change in window size, ROIs or rotation rebuilds a matrix transform, through the
 * source and input ROIs, from the grid to the render size; a resize does the same. Children are
 * placed in grid coordinates and move with the image. Dispose unhooks the events and removes the
 * grid.
 */
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

using EagleClr;
using GuiClr;
using GuiClr.App;
using GuiClr.App.FocusAttention;
using GuiClr.ImagePanel.Analytics;
using GuiClr.Utils;

namespace GuiClr.ImagePanel
{
	/// <summary>
	/// Class used to wrap UIElement objects that are to be pinned to a specific location on an image
	/// </summary>
	internal class ThirdPartyOverlayPanel : FrameworkElement, System.IDisposable
	{
		#region Private Member Variables

		/// <summary>
		/// Last metadata applied; used to skip work when none of the geometry fields changed.
		/// </summary>
		private GuiClr.App.IMetadata m_metadata;
		private ImagePanel m_imagePanel;

		//Pinned panel is used to place child objects and apply modified transform
		private Grid m_imagePinnedPanel = new Grid();

		#endregion

		#region Constructor

		public ThirdPartyOverlayPanel()
		{
			Loaded += OnLoaded_;

			// We only want to draw the bounding box inside the max ROI
			ClipToBounds = true;

			// Children use this fixed 1000x1000 coordinate space; UpdateTransform_ maps it onto
			// the element's render size.
			m_imagePinnedPanel.Width = 1000;
			m_imagePinnedPanel.Height = 1000;
			m_imagePinnedPanel.HorizontalAlignment = HorizontalAlignment.Left;
			m_imagePinnedPanel.VerticalAlignment = VerticalAlignment.Top;

			// Together with GetVisualChild and VisualChildrenCount, registering the grid as a
			// visual child lets WPF render and hit-test it.
			AddVisualChild(m_imagePinnedPanel);
		}

		private void OnLoaded_(object sender, RoutedEventArgs e)
		{
			// Loaded can fire again when the element is re-added to the tree; this guard prevents
			// a second subscription.
			if (m_imagePanel != null)
				return;

			m_imagePanel = ImagePanel.GetImagePanel(this);

			if (m_imagePanel != null)
				m_imagePanel.MetadataChanged += OnMetadataChanged_;
		}

		#endregion

		#region Metadata Handling

		private void OnMetadataChanged_(GuiClr.App.IMetadata metadata)
		{
			if (m_metadata != null)
			{
				// Only geometry fields are compared, so metadata that differs elsewhere triggers
				// no re-layout.
				if (m_metadata.WindowSize.Equals(metadata.WindowSize)
					&& m_metadata.InputRoi.Equals(metadata.InputRoi)
					&& m_metadata.OutputRoi.Equals(metadata.OutputRoi)
					&& m_metadata.SourceRoi.Equals(metadata.SourceRoi)
					&& m_metadata.ImageRotation.Equals(metadata.ImageRotation))
				{
					return;
				}
			}

			m_metadata = metadata;

			UpdateTransform_();
			InvalidateArrange();
		}

		#endregion

		#region Visual Child Handling

		/// <summary>
		/// Propagate the children collection of m_imagePinnedPanel to the outside world
		/// This makes it easier to interact with the pinned objects 
		/// </summary>
		public UIElementCollection Children
		{
			get { return m_imagePinnedPanel.Children; }
		}

		protected override Size MeasureOverride(Size availableSize)
		{
			// The grid is measured at its fixed size whatever space is offered; returning an empty
			// size asks no room of the parent layout.
			m_imagePinnedPanel.Measure(new Size(1000, 1000));
			return new Size();
		}

		protected override Size ArrangeOverride(Size finalSize)
		{
			// The grid is always arranged at 1000x1000 at the origin, and its RenderTransform does
			// the scaling, so finalSize is returned unchanged.
			var rect = new Rect(0, 0, 1000, 1000);
			m_imagePinnedPanel.Arrange(rect);

			return finalSize;
		}

		protected override Visual GetVisualChild(int index)
		{
			// Only index 0 exists, matching a VisualChildrenCount of 1.
			if (index != 0) return null;
			return m_imagePinnedPanel;
		}
		protected override int VisualChildrenCount
		{
			get { return 1; }
		}

		#endregion

		#region Rendering

		protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
		{
			base.OnRenderSizeChanged(sizeInfo);

			// The matrix depends on RenderSize, so a resize must rebuild it.
			UpdateTransform_();

			InvalidateArrange();
		}

		private void UpdateTransform_()
		{
			// Until the first metadata arrives there is nothing to map onto, and the grid keeps
			// whatever transform it had.
			if (m_metadata == null)
				return;

			var metadata = m_metadata;
			var matrix = MatrixOps.CreateTransformMatrix(new Size(1000, 1000),
				metadata.SourceRoi, RenderSize, metadata.InputRoi, metadata.ImageRotation);

			m_imagePinnedPanel.RenderTransform = new MatrixTransform(matrix);
		}

		#endregion

		#region Disposal

		public void Dispose()
		{
			Loaded -= OnLoaded_;
			if (m_imagePanel != null)
			{
				m_imagePanel.MetadataChanged -= OnMetadataChanged_;
				m_imagePanel = null;
			}

			if (m_imagePinnedPanel != null)
			{
				RemoveVisualChild(m_imagePinnedPanel);
				m_imagePinnedPanel.Children.Clear();
				m_imagePinnedPanel = null;
			}

			m_metadata = null;
		}

		#endregion
	}
}
