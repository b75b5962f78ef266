/*
 * Represents an axis-aligned rectangular region of interest. Each operation hands
 * BoundingRectangle to Utils.GeometryOps and wraps the result in a new RectilinearRoiGeometry,
 * leaving this instance unchanged.
 */
using System.Windows;

namespace GuiClr.App
{
public partial class RectilinearRoiGeometry : BaseRoiGeometry
{
	#region C# Methods
	public override bool IsRoughlyEqualTo(IRoiGeometry other, double threshold)
	{
		// The same reference returns true at once, before any threshold comparison.
		if (object.ReferenceEquals(other, this))
		{
			return true;
		}

		if (object.ReferenceEquals(other, null))
		{
			return false;
		}

		// Only another rectangular geometry can match. Any other IRoiGeometry returns false, even
		// if its bounds lie within the threshold.
		var otherRectilinear = other as RectilinearRoiGeometry;
		if (otherRectilinear == null)
		{
			return false;
		}

		Rect bounds2 = other.BoundingRectangle;
		// Compares the two bounding rectangles with the given threshold, so geometries that differ
		// slightly still count as equal.
		return Utils.GeometryOps.IsRoughlyEqualTo(BoundingRectangle, bounds2, threshold);
	}

	public override IRoiGeometry AspectRatioCorrectRoi(Rect sourceDisplay, Size requestedSize)
	{
		return new RectilinearRoiGeometry(Utils.GeometryOps.AspectRatioCorrectRoi(BoundingRectangle, sourceDisplay, requestedSize));
	}

	// Clips the rectangle to the unit square.
	public override IRoiGeometry ClipToUnit()
	{
		return new RectilinearRoiGeometry(Utils.GeometryOps.ClipToUnit(BoundingRectangle));
	}

	/// <summary>
	/// Expands the rectangle by dx and dy.
	/// </summary>
	public override IRoiGeometry ExpandBy(double dx, double dy)
	{
		return new RectilinearRoiGeometry(Utils.GeometryOps.ExpandBy(BoundingRectangle, dx, dy));
	}

	// Moves the rectangle so that it fits into bounds.
	public override IRoiGeometry MoveIntoBounds(Rect bounds)
	{
		return new RectilinearRoiGeometry(Utils.GeometryOps.MoveIntoBounds(BoundingRectangle, bounds));
	}
	#endregion
}

public class RoiGeometryFactory
{
}
}
