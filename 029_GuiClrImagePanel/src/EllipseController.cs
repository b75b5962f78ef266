/*
 * Turns mouse input into moves and resizes of an ellipse held by an IEllipseModel, whose center
 * and axes are fractions of the model's render size. While no button is held, each position sets
 * the model's cursor by zone: a resize cursor near the perimeter, a hand inside, an arrow outside.
 * Pressing the button sets the drag flag and, inside the ellipse, the grab cursor. Later moves
 * read that cursor to choose between resizing one axis and shifting the center, using the previous
 * mouse position for the deltas.
 */
using System;
using System.Windows;
using EagleClr;
using GuiClr.Res;

namespace GuiClr.ImagePanel
{
	public class EllipseController
	{
		private bool m_bIsMouseDown;
		private Point m_prevMousePosition;
		private static Logger ms_logger = new Logger("GuiClr.ImagePanel.EllipseController");
		private static readonly System.Windows.Input.Cursor ms_handGrabCursor = ResourceCache.GetCursor(Cursors.CursorHandgrab);
		private static readonly System.Windows.Input.Cursor ms_handCursor = ResourceCache.GetCursor(Cursors.CursorHand);
		/// <summary>
		/// Added to each resize step on top of the fractional mouse travel.
		/// </summary>
		private const float k_resizeMovementFactor = 0.005f;
		/// <summary>
		/// The perimeter band is where the normalized squared distance from the center lies in
		/// [0.9, 1.1); anything below 0.9 counts as inside.
		/// </summary>
		private const double k_resizeLowerRatio = 0.9;
		private const double k_resizeUpperRatio = 1.1;

		private IEllipseModel m_ellipseModel;

		public EllipseController(IEllipseModel ellipseModel)
		{
			m_ellipseModel = ellipseModel;
		}

		/// <summary>
		/// The zero-sized default model gives zero radii, so no position is ever on or inside the
		/// ellipse.
		/// </summary>
		public EllipseController()
		{
			m_ellipseModel = new EllipseModel();
		}

		public Rect GetEnclosingRect()
		{
			return new Rect(0.0, 0.0, m_ellipseModel.RenderSize.Width, m_ellipseModel.RenderSize.Height);
		}

		public Point GetEllipseCenter()
		{
			return new Point(GetEllipseCenterX_(), GetEllipseCenterY_());
		}

		public double GetEllipseRadiusX()
		{
			// Example: width 400 and WidthScale 0.5 give a radius of 400 × 0.5 / 2 = 100.
			return (m_ellipseModel.RenderSize.Width * m_ellipseModel.WidthScale) / 2.0;
		}

		public double GetEllipseRadiusY()
		{
			return (m_ellipseModel.RenderSize.Height * m_ellipseModel.HeightScale) / 2.0;
		}

		public void OnMouseLeave()
		{
			// Leaving the element ends the drag but leaves the cursor as it was.
			m_bIsMouseDown = false;
		}

		public void OnMouseLeftButtonDown(Point mousePosition)
		{
			m_bIsMouseDown = true;
			UpdateCursorState_(mousePosition);
		}

		public void OnMouseLeftButtonUp(Point mousePosition)
		{
			m_bIsMouseDown = false;
			UpdateCursorState_(mousePosition);
		}

		public void OnMouseMove(Point mousePosition)
		{
			if (m_bIsMouseDown)
			{
				UpdateEllipse_(mousePosition);
			}
			else
			{
				UpdateCursorState_(mousePosition);
			}
			// Stored after handling so the next move measures its delta from this point.
			m_prevMousePosition = mousePosition;
		}

		private void UpdateEllipse_(Point mousePosition)
		{
			// With zero area the scale deltas would divide by zero, so drags are ignored.
			if (GetRenderArea_() == 0.0)
			{
				return;
			}

			if (IsResize_())
			{
				ResizeEllipse_(mousePosition);
			}
			else if (IsMove_())
			{
				MoveEllipse_(mousePosition);
			}
		}

		private void ResizeEllipse_(Point mousePosition)
		{
			// SizeWE changes the width; any other resize cursor, that is SizeNS, changes the
			// height.
			if (m_ellipseModel.Cursor == System.Windows.Input.Cursors.SizeWE)
			{
				float widthAdjustment = CalculateResizeAdjustment_(GetEllipseCenterX_(), mousePosition.X, m_prevMousePosition.X, m_ellipseModel.RenderSize.Width);
				m_ellipseModel.WidthScale += widthAdjustment;
			}
			else
			{
				float heightAdjustment = CalculateResizeAdjustment_(GetEllipseCenterY_(), mousePosition.Y, m_prevMousePosition.Y, m_ellipseModel.RenderSize.Height);
				m_ellipseModel.HeightScale += heightAdjustment;
			}
		}

		private void UpdateCursorState_(Point mousePosition)
		{
			if (IsAtEllipsePerimeter_(mousePosition))
			{
				UpdateResizeCursor_(mousePosition);
			}
			else if (IsInsideEllipse_(mousePosition))
			{
				UpdateMoveCursor_();
			}
			else
			{
				m_ellipseModel.Cursor = System.Windows.Input.Cursors.Arrow;
			}
		}

		private bool IsAtEllipsePerimeter_(Point mousePosition)
		{
			if (GetEllipseRadiusX() == 0 || GetEllipseRadiusY() == 0)
			{
				return false;
			}

			// Example: center (200,100) and radii 100 and 50; the point (295,100) gives 0.95² =
			// 0.9025, which is on the perimeter, while (250,100) gives 0.25, which is inside.
			double sumOfResizeSquares = HypotSquared_((mousePosition.X - GetEllipseCenterX_()) / GetEllipseRadiusX(), (mousePosition.Y - GetEllipseCenterY_()) / GetEllipseRadiusY());
			return sumOfResizeSquares >= k_resizeLowerRatio && sumOfResizeSquares < k_resizeUpperRatio;
		}

		private bool IsInsideEllipse_(Point mousePosition)
		{
			if (GetEllipseRadiusX() == 0 || GetEllipseRadiusY() == 0)
			{
				return false;
			}

			double sumOfResizeSquares = HypotSquared_((mousePosition.X - GetEllipseCenterX_()) / GetEllipseRadiusX(), (mousePosition.Y - GetEllipseCenterY_()) / GetEllipseRadiusY());
			return sumOfResizeSquares < k_resizeLowerRatio;
		}

		private double HypotSquared_(double side1, double side2)
		{
			return Math.Pow(side1, 2) + Math.Pow(side2, 2);
		}

		private float CalculateResizeAdjustment_(double center, double currentPosition, double prevPosition, double totalLength)
		{
			float adjustment = 0;

			if (totalLength == 0)
			{
				return adjustment;
			}

			// No motion along this axis gives no change, even though the constant factor would
			// otherwise apply.
			if (currentPosition == prevPosition)
			{
				return adjustment;
			}

			double currentDistanceFromCenter = Math.Abs(currentPosition - center);
			// True when the pointer is moving away from the center, which makes the adjustment
			// positive, so the ellipse grows.
			bool isResizingIn = Math.Abs(prevPosition - center) < currentDistanceFromCenter;
			double changeSinceLastMove = Math.Abs(prevPosition - currentPosition) / totalLength;

			float multiplier = isResizingIn ? 1 : -1;
			// Example: center 200, previous 290, current 300, length 400 gives 10/400 + 0.005 =
			// 0.03, added to the scale because the pointer moved outward.
			adjustment = ((float)changeSinceLastMove + k_resizeMovementFactor) * multiplier;
			return adjustment;
		}

		private void MoveEllipse_(Point mousePosition)
		{
			// Scale difference calculated as:
			//           the position change ∆x ...
			//                    │
			//                    │
			//                    │
			//                    ┴       ...is equal to the desired scale change
			// (the total width) ─
			double centerScaleX_Difference = (m_prevMousePosition.X - mousePosition.X) / m_ellipseModel.RenderSize.Width;
			// Example: width 400 and a move from x 100 to 120 give a difference of −20/400 =
			// −0.05, so CenterScaleX rises by 0.05 and the center shifts 20 px; the scale is not
			// clamped.
			m_ellipseModel.CenterScaleX -= (float)centerScaleX_Difference;

			double centerScaleY_Difference = (m_prevMousePosition.Y - mousePosition.Y) / m_ellipseModel.RenderSize.Height;
			m_ellipseModel.CenterScaleY -= (float)centerScaleY_Difference;
		}

		private void UpdateResizeCursor_(Point mousePosition)
		{
			double xDistance = Math.Abs(mousePosition.X - GetEllipseCenterX_());
			double yDistance = Math.Abs(mousePosition.Y - GetEllipseCenterY_());

			// The dominant axis of the offset from the center picks the cursor; equal distances
			// give SizeNS.
			m_ellipseModel.Cursor = xDistance > yDistance ? System.Windows.Input.Cursors.SizeWE : System.Windows.Input.Cursors.SizeNS;
		}

		private void UpdateMoveCursor_()
		{
			// The grab cursor while pressed is what IsMove_ later checks to allow a move.
			m_ellipseModel.Cursor = m_bIsMouseDown ? ms_handGrabCursor : ms_handCursor;
		}

		private bool IsResize_()
		{
			return m_ellipseModel.Cursor == System.Windows.Input.Cursors.SizeWE || m_ellipseModel.Cursor == System.Windows.Input.Cursors.SizeNS;
		}

		private bool IsMove_()
		{
			// Only the grab cursor moves the ellipse; the plain hand shown without a press does
			// not.
			return m_ellipseModel.Cursor == ms_handGrabCursor;
		}

		private double GetRenderArea_()
		{
			return m_ellipseModel.RenderSize.Width * m_ellipseModel.RenderSize.Height;
		}

		private double GetEllipseCenterX_()
		{
			return m_ellipseModel.RenderSize.Width * m_ellipseModel.CenterScaleX;
		}

		private double GetEllipseCenterY_()
		{
			return m_ellipseModel.RenderSize.Height * m_ellipseModel.CenterScaleY;
		}
	}
}
