/*
 * Lets a Telerik diagram navigation pane be dragged with the mouse inside a chosen container
 * element and keeps it within that container. The pane also gets a thumbnail refresh trigger. All
 * of this is driven by attached properties. Setting Container stores the element and hooks its
 * resize event. Setting AllowDragAndDrop on the pane stores the pane and hooks its mouse down,
 * move and up handlers. Mouse down records the start point, mouse move writes a new
 * TranslateTransform, mouse up pushes the pane back inside the container, and a container resize
 * shifts it. The pane and container are held in single static fields, so every handler works on
 * the most recently registered pair, and each handler does nothing until both are set.
 */
#region

using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Diagrams.Extensions;
using Telerik.Windows.Diagrams.Core;

#endregion


namespace GuiClr.Behaviours {
	public class RadDiagramNavigationPaneBehaviours {
		/// <summary>
		/// The callback runs on every change of the value, not only on true, so toggling the value
		/// back and forth refreshes the thumbnail each time; objects other than a
		/// RadDiagramNavigationPane are ignored.
		/// </summary>
		public static readonly DependencyProperty RefreshThumbnailsProperty =
			DependencyProperty.RegisterAttached("RefreshThumbnails", typeof(bool), typeof(RadDiagramNavigationPaneBehaviours),
				new UIPropertyMetadata(false, OnRefreshThumbnailsChanged_));

		/// <summary>
		/// Offset the pane had when the current drag began; mouse move adds the pointer's travel to
		/// it, and mouse up and resize store the final transform back here.
		/// </summary>
		private static TranslateTransform m_translateTransform = new TranslateTransform(0.0, 0.0);

		/// <summary>
		/// Pointer position at mouse down, in container coordinates.
		/// </summary>
		private static Point m_mouseDownPosition = new Point(0.0, 0.0);


		public static bool GetRefreshThumbnails(DependencyObject obj) {
			return (bool) obj.GetValue(RefreshThumbnailsProperty);
		}
		

		public static void SetRefreshThumbnails(DependencyObject obj, bool value) {
			obj.SetValue(RefreshThumbnailsProperty, value);
		}


		private static void OnRefreshThumbnailsChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			if (obj is RadDiagramNavigationPane pane) {
				pane.RefreshThumbnail();
			}
		}


		public static readonly DependencyProperty AllowDragAndDropProperty = DependencyProperty.RegisterAttached("AllowDragAndDrop",
			typeof(bool), typeof(RadDiagramNavigationPaneBehaviours),
			new UIPropertyMetadata(false, OnAllowDragAndDropRegistered_));


		public static bool GetAllowDragAndDrop(DependencyObject obj) {
			return (bool) obj.GetValue(AllowDragAndDropProperty);
		}
		

		public static void SetAllowDragAndDrop(DependencyObject obj, bool value) {
			obj.SetValue(AllowDragAndDropProperty, value);
		}


		public static readonly DependencyProperty ContainerProperty = DependencyProperty.RegisterAttached("Container", typeof(FrameworkElement),
			typeof(RadDiagramNavigationPaneBehaviours), new UIPropertyMetadata(null, OnContainerRegistered_));

		/// <summary>
		/// Static, so one container is shared by every pane using these properties.
		/// </summary>
		private static FrameworkElement m_container;

		private static FrameworkElement m_control;


		public static FrameworkElement GetContainer(DependencyObject obj) {
			return (FrameworkElement) obj.GetValue(ContainerProperty);
		}
		

		public static void SetContainer(DependencyObject obj, FrameworkElement value) {
			obj.SetValue(ContainerProperty, value);
			// The change callback also assigns m_container, so a value set directly through
			// SetValue reaches the same field.
			m_container = value;
		}


		private static void OnContainerRegistered_(DependencyObject obj, DependencyPropertyChangedEventArgs args) {
			if (args.NewValue == null) {
				// On null, only the resize handler is unhooked from the container currently held;
				// the field keeps its reference.
				if (m_container != null) {
					m_container.SizeChanged -= OnContainerSizeChanged_;
				}
				return;
			}
			m_container = args.NewValue as FrameworkElement;
			if (m_container != null) {
				m_container.SizeChanged += OnContainerSizeChanged_;
			}
		}


		private static void OnAllowDragAndDropRegistered_(DependencyObject obj, DependencyPropertyChangedEventArgs args) {
			if (!(obj is RadDiagramNavigationPane pane)) {
				return;
			}

			if (!(args.NewValue is bool allow)) {
				return;
			}

			// The pane is stored on both true and false, so it becomes the control the handlers
			// act on either way.
			m_control = obj as FrameworkElement;

			if (!allow) {
				pane.MouseMove -= OnControlMouseMove_;
				pane.MouseDown -= OnControlMouseDown_;
				pane.MouseUp -= OnControlMouseUp_;
				return;
			}

			pane.MouseMove += OnControlMouseMove_;
			pane.MouseDown += OnControlMouseDown_;
			pane.MouseUp += OnControlMouseUp_;
		}


		private static void OnControlMouseDown_(object sender, MouseEventArgs args) {
			if (m_control == null || m_container == null) {
				return;
			}
			m_mouseDownPosition = args.GetPosition(m_container);
			// This is null when the pane's render transform is not a TranslateTransform, and mouse
			// move then starts from a zero offset.
			m_translateTransform = m_control.RenderTransform as TranslateTransform;
			// Capturing the mouse keeps move and up events coming to the pane even when the
			// pointer runs ahead of it.
			m_control.CaptureMouse();
		}


		private static void OnControlMouseUp_(object sender, MouseEventArgs args) {
			if (m_control == null || m_container == null) {
				return;
			}
			var topLeftControl = m_control.TranslatePoint(new Point(0.0, 0.0), m_container);

			var deltaX = 0.0;
			var deltaY = 0.0;
			var controlTopMargin = 0.0;
			var controlBottomMargin = 24.0;
			var adjustControlPosition = false;

			// Left edge is held at 0 and top edge at 24. For example, with top-left (-15, 10),
			// deltaX is -15 and deltaY is 10 - 24 = -14, so the pane moves 15 right and 14 down.
			if (topLeftControl.X < controlTopMargin) {
				deltaX = topLeftControl.X;
				adjustControlPosition = true;
			}

			if (topLeftControl.Y < controlBottomMargin) {
				deltaY = topLeftControl.Y - controlBottomMargin;
				adjustControlPosition = true;
			}

			// The right and bottom checks run last, so on each axis they overwrite a delta set
			// above. For example, with X = 500, a width of 200 and a container 650 wide, deltaX =
			// 50 and the pane moves 50 left.
			if (topLeftControl.X + m_control.ActualWidth > m_container.ActualWidth) {
				deltaX = topLeftControl.X + m_control.ActualWidth - m_container.ActualWidth;
				adjustControlPosition = true;
			}

			if (topLeftControl.Y + m_control.ActualHeight > m_container.ActualHeight) {
				deltaY = topLeftControl.Y + m_control.ActualHeight - m_container.ActualHeight;
				adjustControlPosition = true;
			}

			if (adjustControlPosition) {
				var translateTransform = new TranslateTransform();
				translateTransform.X = m_control.RenderTransform.Value.OffsetX - deltaX;
				translateTransform.Y = m_control.RenderTransform.Value.OffsetY - deltaY;
				m_control.RenderTransform = translateTransform;
			}
			// Stored so that the next drag starts from the corrected offset.
			m_translateTransform = m_control.RenderTransform as TranslateTransform;
			// Releasing capture ends the drag; mouse move only translates the pane while capture
			// is held.
			m_control.ReleaseMouseCapture();
		}


		private static void OnControlMouseMove_(object sender, MouseEventArgs args) {
			if (m_control == null || m_container == null) {
				return;
			}

			// The dragging cursor is set on every move over the pane, even when no drag is in
			// progress.
			m_control.Cursor = DiagramCursors.Dragging;

			if (m_control.IsMouseCaptured) {
				if (m_translateTransform == null) {
					m_translateTransform = new TranslateTransform(0.0, 0.0);
				}
				var point = args.GetPosition(m_container);
				var translateTransform = new TranslateTransform();
				// Example: down at (100, 50), start offset (-20, 0), pointer now at (130, 40)
				// gives a transform of (10, -10).
				translateTransform.X = point.X - m_mouseDownPosition.X + m_translateTransform.X;
				translateTransform.Y = point.Y - m_mouseDownPosition.Y + m_translateTransform.Y;
				m_control.RenderTransform = translateTransform;
			}
		}


		private static void OnContainerSizeChanged_(object sender, SizeChangedEventArgs args) {
			if (m_control == null || m_container == null) {
				return;
			}
			var topLeftControl = m_control.TranslatePoint(new Point(0.0, 0.0), m_container);

			var deltaX = 0.0;
			var deltaY = 0.0;
			var controlRightMargin = m_control.Margin.Right;
			var controlBottomMargin = m_control.Margin.Bottom;
			var adjustControlPosition = false;

			// The first layout, from a zero size, is skipped, so the initial placement is left
			// alone.
			if ((args.PreviousSize.Width == 0.0 && args.PreviousSize.Height == 0.0)) {
				return;
			}

			// The shift is applied only when the pane lies left of, or above, its resting spot at
			// the new size (container size minus pane size minus margin). It equals the change in
			// container size, subtracted from the offset.
			if (topLeftControl.X < args.NewSize.Width - m_control.ActualWidth - controlRightMargin) {
				deltaX = args.NewSize.Width - args.PreviousSize.Width;
				adjustControlPosition = true;
			}

			if (topLeftControl.Y < args.NewSize.Height - m_control.ActualHeight - controlBottomMargin) {
				deltaY = args.NewSize.Height - args.PreviousSize.Height;
				adjustControlPosition = true;
			}

			if (adjustControlPosition) {
				var translateTransform = new TranslateTransform();
				translateTransform.X = m_control.RenderTransform.Value.OffsetX - deltaX;
				translateTransform.Y = m_control.RenderTransform.Value.OffsetY - deltaY;
				// A positive offset is replaced by the margin value. For example, offset 0 with a
				// width going from 800 to 780 gives 20, which becomes Margin.Right.
				if (translateTransform.X > 0.0) {
					translateTransform.X = controlRightMargin;
				}

				if (translateTransform.Y > 0.0) {
					translateTransform.Y = controlBottomMargin;
				}

				m_control.RenderTransform = translateTransform;
				m_translateTransform = m_control.RenderTransform as TranslateTransform;
			}
		}
	}
}
