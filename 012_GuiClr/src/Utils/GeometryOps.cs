using System;
using System.Linq;
using System.Numerics;
using System.Reflection;
using System.Windows;
using System.Windows.Media;
using rotation = System.Windows.Media.Imaging.Rotation;
using GuiClr.WpfBase;
using Vector = System.Windows.Vector;

namespace GuiClr.Utils
{
  public static class GeometryOps
  {
    #region Constructor

    /// <summary>
    /// Initializes static members of the <see cref="GeometryOps"/> class.
    /// </summary>
    static GeometryOps()
    {
      // These defaults of 96 only survive if the reflected reads below are removed; as written,
      // lines 31 and 32 always overwrite them.
      ms_dpiX = 96;
      ms_dpiY = 96;

      // DPI is read through non-public static properties of SystemParameters by name; if either
      // lookup returns null the static constructor throws and the whole type becomes unusable for
      // the rest of the process.
      var xProp = typeof(SystemParameters).GetProperty("DpiX", BindingFlags.NonPublic | BindingFlags.Static);
      var yProp = typeof(SystemParameters).GetProperty("Dpi", BindingFlags.NonPublic | BindingFlags.Static);

      // Cast to int assumes the reflected property returns a boxed int; any other type throws
      // InvalidCastException here.
      ms_dpiX = (int)xProp.GetValue(null, null);
      ms_dpiY = (int)yProp.GetValue(null, null);
    }
    #endregion

    #region Public methods

    public static int ScaleX(int x)
    {
      // Integer math multiplies before dividing so precision is kept until the end; at 144 DPI, 10
      // becomes 10 * 144 / 96 = 15, and 11 becomes 16 because the remainder is dropped.
      return x * ms_dpiX / 96;
    }

    public static int DeScaleX(int x)
    {
      // Integer de-scaling truncates, so DeScaleX(ScaleX(x)) need not return x; at 144 DPI, 11
      // scales to 16 and 16 de-scales to 10.
      return x * 96 / ms_dpiX;
    }

    public static int ScaleY(int y)
    {
      return y * ms_dpiY / 96;
    }

    public static int DeScaleY(int y)
    {
      return y * 96 / ms_dpiY;
    }

    public static double ScaleX(double x)
    {
      // The double overloads keep fractions, so scaling and de-scaling round-trip apart from
      // floating point error.
      return x * ms_dpiX / 96.0;
    }

    public static double DeScaleX(double x)
    {
      return x * 96.0 / ms_dpiX;
    }

    public static double ScaleY(double y)
    {
      return y * ms_dpiY / 96.0;
    }

    public static double DeScaleY(double y)
    {
      return y * 96.0 / ms_dpiY;
    }

    public static int DpiX
    {
      get { return ms_dpiX; }
    }

    public static int DpiY
    {
      get { return ms_dpiY; }
    }

    /// <summary>
    /// Scales the given <see cref="System.Windows.Point"/> to the screens DPI.
    /// </summary>
    /// <param name="pt">The System.Windows.Point</param>
    /// <returns>The scaled System.Windows.Point</returns>
    public static Point Scale(this Point pt)
    {
      return new Point(ScaleX(pt.X), ScaleY(pt.Y));
    }

    /// <summary>
    /// De-scales the given <see cref="System.Windows.Point"/> from the screens DPI.
    /// </summary>
    /// <param name="pt">The System.Windows.Point</param>
    /// <returns>The de-scaled System.Windows.Point</returns>
    public static Point DeScale(this Point pt)
    {
      return new Point(DeScaleX(pt.X), DeScaleY(pt.Y));
    }

    /// <summary>
    /// Scales the given <see cref="System.Windows.Rect"/> to the screens DPI.
    /// </summary>
    /// <param name="rect">The System.Windows.Rect</param>
    /// <returns>The scaled System.Windows.Rect</returns>
    public static Rect Scale(this Rect rect)
    {
      // Both corners are scaled and the Rect is rebuilt from them, so width and height scale by
      // the same DPI factor as the position.
      return new Rect(rect.TopLeft.Scale(), rect.BottomRight.Scale());
    }

    /// <summary>
    /// De-scales the given <see cref="System.Windows.Rect"/> from the screens DPI.
    /// </summary>
    /// <param name="rect">The System.Windows.Rect</param>
    /// <returns>The de-scaled System.Windows.Rect</returns>
    public static Rect DeScale(this Rect rect)
    {
      return new Rect(rect.TopLeft.DeScale(), rect.BottomRight.DeScale());
    }

    /// <summary>
    /// Addition operation over two <see cref="Point"/> instances.
    /// </summary>
    /// <param name="lhs">left hand side point.</param>
    /// <param name="rhs">right hand side point.</param>
    /// <returns>The result of the operation.</returns>
    public static Point Add(this Point lhs, Point rhs)
    {
      return new Point(lhs.X + rhs.X, lhs.Y + rhs.Y);
    }

    /// <summary>
    /// Subtraction operation over two <see cref="Point"/> instances.
    /// </summary>
    /// <param name="lhs">left hand side point.</param>
    /// <param name="rhs">right hand side point.</param>
    /// <returns>The result of the operation.</returns>
    public static Point Subtract(this Point lhs, Point rhs)
    {
      return new Point(lhs.X - rhs.X, lhs.Y - rhs.Y);
    }

    /// <summary>
    /// Normalizes the position of a <see cref="Point"/> with a <see cref="Rect"/> to produce a
    /// vector distance based on the <see cref="Rect"/> passed.
    /// The result will be the percentage that the point is between the two bounds
    /// scaled by (0.0 to 1.0)
    /// </summary>
    /// <param name="point">The point to normalize.</param>
    /// <param name="rect">The <see cref="Rect"/> to normalize by.</param>
    /// <returns>The normalized point.</returns>
    public static Point Normalize(this Point point, Rect rect)
    {
      // Result is 0 at the left/top edge and 1 at the right/bottom edge; points outside the rect
      // fall below 0 or above 1. A zero width or height gives infinity or NaN rather than an
      // exception.
      return new Point((point.X - rect.Left) / rect.Width, (point.Y - rect.Top) / rect.Height);
    }

    /// <summary>
    /// Normalizes the position of a <see cref="Rect"/> relative to a reference <see cref="Rect"/> to produce a
    /// the location of the <see cref="Rect"/> from the perspective of the reference <see cref="Rect"/>.
    /// The result will be the percentage that the <see cref="Rect"/> is between the reference <see cref="Rect"/>.
    /// </summary>
    /// <param name="rect">The <see cref="Rect"/> to normalize.</param>
    /// <param name="refRect">The reference <see cref="Rect"/> to reference.</param>
    /// <returns>The normalized point.</returns>
    public static Rect Normalize(this Rect rect, Rect refRect)
    {
      Rect normalizedRect;
      try
      {
        // Rect's constructor throws ArgumentException for a negative width or height, which a
        // negative reference size produces; that case returns Rect.Empty. Division by zero does
        // not throw in double math, so a zero reference size reaches the constructor as infinity
        // or NaN.
        normalizedRect = new Rect(
          (rect.Left - refRect.Left) / (refRect.Width),
          (rect.Top - refRect.Top) / (refRect.Height),
          (rect.Width) / (refRect.Width),
          (rect.Height) / (refRect.Height));
      }
      catch
      {
        normalizedRect = Rect.Empty;
      }
      return normalizedRect;
    }

    /// <summary>
    /// Normalizes the position of a <see cref="Rect"/> relative to a reference <see cref="Size"/> to produce
    /// the location of the <see cref="Rect"/> from the perspective of the reference <see cref="Size"/>.
    /// </summary>
    /// <param name="rect">The <see cref="Rect"/> to normalize.</param>
    /// <param name="size">The reference <see cref="Size"/> to reference.</param>
    /// <returns>The normalized rectangle.</returns>
    public static Rect Normalize(this Rect rect, Size size)
    {
      Rect normalizedRect;
      try
      {
        // Same as the Rect overload but with the reference origin at (0,0): a 50x20 rect at (10,5)
        // in a 100x100 size becomes (0.1, 0.05, 0.5, 0.2).
        normalizedRect = new Rect(
          rect.Left / size.Width,
          rect.Top / size.Height,
          rect.Width / size.Width,
          rect.Height / size.Height);
      }
      catch
      {
        normalizedRect = Rect.Empty;
      }
      return normalizedRect;
    }

    /// <summary>
    /// Normalizes the position of a <see cref="Int32Rect"/> relative to a reference <see cref="Int32Rect"/> to produce a
    /// the location of the <see cref="Int32Rect"/> from the perspective of the reference <see cref="Int32Rect"/>.
    /// The result will be the percentage that the <see cref="Int32Rect"/> is between the reference <see cref="Int32Rect"/>.
    /// </summary>
    /// <param name="rect">The <see cref="Rect"/> to normalize.</param>
    /// <param name="refRect">The reference <see cref="Int32Rect"/> to reference.</param>
    /// <returns>The normalized point.</returns>
    public static Rect Normalize(this Int32Rect rect, Int32Rect refRect)
    {
      Rect normalizedRect;
      try
      {
        // Each operand is cast to double before dividing so integer division does not truncate
        // every ratio to 0 or 1.
        normalizedRect = new Rect(
          (double)(rect.X - refRect.X) / (double)(refRect.Width),
          (double)(rect.Y - refRect.Y) / (double)(refRect.Height),
          (double)(rect.Width) / (double)(refRect.Width),
          (double)(rect.Height) / (double)(refRect.Height));
      }
      catch
      {
        normalizedRect = Rect.Empty;
      }
      return normalizedRect;
    }

    /// <summary>
    /// Denormalizes the position of a <see cref="Point"/> with a <see cref="Rect"/> to produce a new
    /// point tha contains position of the normalized point in the frame of reference of the <see cref="Rect"/> passed.
    /// </summary>
    /// <param name="point">The point to denormalize.</param>
    /// <param name="rect">The rect frame of reference to denormalize the point.</param>
    /// <returns></returns>
    public static Point Denormalize(this Point point, Rect rect)
    {
      // Inverse of Normalize(Point, Rect): a normalized (0.5, 0.5) maps to the centre of rect.
      return new Point(
        rect.Left + point.X * rect.Width,
        rect.Top + point.Y * rect.Height);
    }

    /// <summary>
    /// Denormalizes the position of a <see cref="Rect"/> with a relative <see cref="Rect"/> to produce a new
    /// <see cref="Rect"/> that contains position of the normalized <see cref="Rect"/> in the frame of reference of the <see cref="Rect"/> passed.
    /// </summary>
    /// <param name="rect">The <see cref="Rect"/> to denormalize.</param>
    /// <param name="refRect">The <see cref="Rect"/> used to denormalize the <see cref="Rect"/>.</param>
    /// <returns></returns>
    public static Rect Denormalize(this Rect rect, Rect refRect)
    {
      return new Rect(
        refRect.Left + rect.Left * refRect.Width,
        refRect.Top + rect.Top * refRect.Height,
        rect.Width * refRect.Width,
        rect.Height * refRect.Height);
    }

    /// <summary>
    /// Denormalizes the position of a <see cref="Rect"/> with a <see cref="Size"/> to produce a new
    /// <see cref="Rect"/> that contains position of the normalized <see cref="Rect"/> in the frame of reference of the <see cref="Size"/> passed.
    /// </summary>
    /// <param name="rect">The <see cref="Rect"/> to denormalize.</param>
    /// <param name="size">The <see cref="Size"/> used to denormalize the <see cref="Rect"/>.</param>
    /// <returns></returns>
    public static Rect Denormalize(this Rect rect, Size size)
    {
      return new Rect(
        rect.Left * size.Width,
        rect.Top * size.Height,
        rect.Width * size.Width,
        rect.Height * size.Height);
    }

    /// <summary>
    /// Denormalizes the position of a <see cref="Rect"/> with a <see cref="Int32Rect"/> to produce a new
    /// <see cref="Int32Rect"/> that contains position of the normalized <see cref="Rect"/> in the frame of reference of the <see cref="Int32Rect"/> passed.
    /// </summary>
    /// <param name="rect">The <see cref="Rect"/> to denormalize.</param>
    /// <param name="refRect">The <see cref="Int32Rect"/> used to denormalize the <see cref="Rect"/>.</param>
    /// <returns></returns>
    public static Int32Rect Denormalize(this Rect rect, Int32Rect refRect)
    {
      // Each field is truncated toward zero separately, so position and size may each lose up to
      // one pixel and the right edge can shift by up to two.
      return new Int32Rect(
        (int)(refRect.X + rect.Left * refRect.Width),
        (int)(refRect.Y + rect.Top * refRect.Height),
        (int)(rect.Width * refRect.Width),
        (int)(rect.Height * refRect.Height));
    }

    /// <summary>
    /// Moves a rectangle into the bounds. Will only move along a single axis based on greatest leftward or rightward overshoot.
    /// </summary>
    /// <param name="rect">The rectangle to move.</param>
    /// <param name="bounds">The bounds to move the rectangle into.</param>
    /// <returns>A new rectangle that has been moved the required amount into bounds</returns>
    public static Rect MoveIntoBounds(this Rect rect, Rect bounds)
    {
      // Each axis takes the push needed past the near edge plus the pull needed back from the far
      // edge. If the rect is larger than the bounds, both terms are non-zero and the result is a
      // partial shift, not a fit.
      Double offByX = (bounds.Left - rect.Left).LimitTo(0, Double.MaxValue) + (bounds.Right - rect.Right).LimitTo(Double.MinValue, 0);
      Double offByY = (bounds.Top - rect.Top).LimitTo(0, Double.MaxValue) + (bounds.Bottom - rect.Bottom).LimitTo(Double.MinValue, 0);

      return new Rect(rect.Location + new Vector(offByX, offByY), rect.Size);
    }

    /// <summary>
    /// Horizontally and vertically centers a rectangle within the bounds
    /// </summary>
    /// <param name="rect">The rectangle to center.</param>
    /// <param name="bounds">The bounds to center the rectangle into.</param>
    /// <returns>A new rectangle that has been moved the required amount to align the center of the rectangle with the center of the bounds</returns>
    public static Rect CenterWithin(this Rect rect, Rect bounds)
    {
      double offByX = (bounds.Width / 2) - (rect.Width / 2);
      double offByY = (bounds.Height / 2) - (rect.Height / 2);

      // The offset is applied from bounds.Location, not from rect, so the original position of
      // rect has no effect on the result.
      return new Rect(bounds.Location + new Vector(offByX, offByY), rect.Size);
    }

    /// <summary>
    /// Rotates the rectangle around a given point.
    /// </summary>
    /// <param name="rect">The rectangle to rotate.</param>
    /// <param name="degree">The amount to rotate (in degrees).</param>
    /// <param name="ctrX">The axis point X value to rotate around (by default the centre of the unit square, as the image panel's ROIs).</param>
    /// <param name="ctrY">The axis point Y value to rotate around.</param>
    /// <returns></returns>
    public static Rect RotateAroundPoint(this Rect rect, int degree, double ctrX = 0.5, double ctrY = 0.5)
    {
      // TransformBounds returns the axis-aligned box around the rotated rect, so any rotation
      // other than a multiple of 90 degrees grows the rect.
      return new RotateTransform(degree, ctrX, ctrY).TransformBounds(rect);
    }

    /// <summary>
    /// Offsets the region in x and y.
    /// </summary>
    /// <param name="rect">The rectangle to translate.</param>
    /// <param name="dx">The dx value.</param>
    /// <param name="dy">The dy value.</param>
    /// <returns></returns>
    public static Rect Translate(this Rect rect, double dx, double dy)
    {
      return new TranslateTransform(dx, dy).TransformBounds(rect);
    }

    /// <summary>
    /// Shrink the original <see cref="Rect"/> by the given size.
    /// </summary>
    /// <param name="source">The source <see cref="Rect"/>.</param>
    /// <param name="size">The size amount to shrink by.</param>
    /// <returns></returns>
    public static Rect ShrinkBy(this Rect source, double size)
    {
      return ShrinkBy(source, new Thickness(size));
    }

    /// <summary>
    /// Shrink the original <see cref="Rect"/> by the <see cref="Thickness"/> given.
    /// </summary>
    /// <param name="source">The source <see cref="Rect"/>.</param>
    /// <param name="border">The border amount to shrink by.</param>
    /// <returns></returns>
    public static Rect ShrinkBy(this Rect source, Thickness border)
    {
      // RectFromTLRB clamps a negative size to zero, so shrinking by more than half the size gives
      // a zero-size rect at the shifted left/top.
      return RectFromTLRB(source.Left + border.Left, source.Top + border.Top,
        source.Right - border.Right, source.Bottom - border.Bottom);
    }

    /// <summary>
    /// Expands the original <see cref="Rect"/> by the given size.
    /// </summary>
    /// <param name="source">The source <see cref="Rect"/>.</param>
    /// <param name="size">The size amount to expand by.</param>
    /// <returns></returns>
    public static Rect ExpandBy(this Rect source, double size)
    {
      return ExpandBy(source, new Thickness(size));
    }

    /// <summary>
    /// Expands the original <see cref="Rect"/> by the <see cref="Thickness"/> given.
    /// </summary>
    /// <param name="source">The source <see cref="Rect"/>.</param>
    /// <param name="border">The border amount to expand by.</param>
    /// <returns></returns>
    public static Rect ExpandBy(this Rect source, Thickness border)
    {
      return RectFromTLRB(source.Left - border.Left, source.Top - border.Top,
        source.Right + border.Right, source.Bottom + border.Bottom);
    }

    /// <summary>
    /// Expands the original <see cref="Rect"/> by the given size.
    /// </summary>
    /// <param name="source">The source <see cref="Rect"/>.</param>
    /// <param name="dx">The thickness amount to expand in horizontal.</param>
    /// <param name="dy">The thickness amount to expand in vertical.</param>
    /// <returns></returns>
    public static Rect ExpandBy(this Rect source, double dx, double dy)
    {
      return ExpandBy(source, new Thickness(dx, dy, dx, dy));
    }

    /// <summary>
    /// Expands the original <see cref="Rect"/> by a a combination of thickness
    /// amounts in the horzontal and vertical dimensions to meet a minimum size.
    /// </summary>
    /// <param name="source">The <see cref="Rect"/> to manipulate.</param>
    /// <param name="minimumSize">The minimum size that the returned <see cref="Rect"/>
    /// should have.</param>
    /// <returns>The new expanded <see cref="Rect"/>.</returns>
    public static Rect SetMinimumSize(this Rect source, Size minimumSize)
    {
      double deltaVertical = Math.Max(0, minimumSize.Height - source.Height);
      double deltaHorizontal = Math.Max(0, minimumSize.Width - source.Width);
      // Half of the shortfall goes to each side so the centre stays put; a 10x40 rect with a 30x30
      // minimum grows 10 on the left and 10 on the right, and keeps its height.
      return ExpandBy(source, deltaHorizontal / 2, deltaVertical / 2);
    }

    /// <summary>
    /// Limits the normalized rectangle to have the requested size-based aspect.
    /// Ensures the region lies within the visible source image.
    /// </summary>
    /// <param name="normalizedSource">The normalized region of interest/source.</param>
    /// <param name="sourceDisplay">The source image display rectangle.</param>
    /// <param name="requestedSize">The size of the target it will be displayed at.</param>
    /// <returns>The limited normalized region that can be displayed at the given size aspect.</returns>
    /// <remarks>Expects that <paramref name="normalizedSource"/> ie valid.</remarks>
    public static Rect AspectRatioCorrectRoi(this Rect normalizedSource, Rect sourceDisplay, Size requestedSize)
    {
      // An empty or zero-area ROI, or an empty or zero-area requested size, is returned unchanged
      // and still normalized.
      if (normalizedSource.IsEmptyOrZeroArea() || new Rect(requestedSize).IsEmptyOrZeroArea())
      {
        return normalizedSource;
      }

      Rect sourceRegion = normalizedSource.Denormalize(sourceDisplay);
      double sourceAspectRatio = sourceRegion.Width / sourceRegion.Height;
      double requestedRatio = (requestedSize.Width / requestedSize.Height);

      // double.Epsilon is the smallest positive double, so this only matches ratios that are
      // exactly equal.
      if (Math.Abs(sourceAspectRatio - requestedRatio) < double.Epsilon)
      {
        // Return if requested ratio equal to source region ratio
        return normalizedSource;
      }

      // We have an aspect ratio, we need to adjust the ROI so it fits
      // This bit of magic will attempt to resize the source to the closest
      // size with the desired ratio
      Rect limitedSource = sourceRegion;
      // Requested shape is wider than the ROI: widen around the centre, capped at the display
      // width. If the cap applies, the height is then reduced to match the ratio.
      if (requestedRatio > sourceAspectRatio)
      {
        // source is too high, expand it out
        double newSrcWidth = Math.Min(limitedSource.Height * requestedRatio, sourceDisplay.Width);
        // Half the growth goes to each side. For example, a 100x100 ROI at ratio 2 grows to 200
        // wide, so Left moves back by 50.
        double offByX = (newSrcWidth - limitedSource.Width) / 2;
        limitedSource = new Rect(
          limitedSource.Left - offByX,
          limitedSource.Top,
          newSrcWidth,
          limitedSource.Height);

        // this may have pushed the height in, so adjust for the width
        double newSrcHeight = (limitedSource.Width / requestedRatio);
        if (Math.Abs(newSrcHeight - limitedSource.Height) > double.Epsilon)
        {
          // Reused to hold the vertical offset; if the width was capped, newSrcHeight is smaller
          // and this value is negative, so Top moves down to keep the ROI centred.
          offByX = (newSrcHeight - limitedSource.Height) / 2;
          limitedSource = new Rect(
            limitedSource.Left,
            limitedSource.Top - offByX,
            limitedSource.Width,
            newSrcHeight);
        }
      }
      else
      {
        // source is too wide, expand it out
        double newSrcWidth = Math.Min(limitedSource.Width / requestedRatio, sourceDisplay.Height);
        // Requested shape is taller: the value named newSrcWidth is really the new height, capped
        // at the display height, and the offset is vertical.
        double offByY = (newSrcWidth - limitedSource.Height) / 2;
        limitedSource = new Rect(
          limitedSource.Left,
          limitedSource.Top - offByY,
          limitedSource.Width,
          newSrcWidth);

        // this may have pushed the width in, so adjust for the height
        double newSrcHeight = (limitedSource.Height * requestedRatio);
        if (Math.Abs(newSrcHeight - limitedSource.Width) > double.Epsilon)
        {
          // Mirror of the branch above: if the height was capped, the width shrinks to height *
          // ratio and Left moves to keep the ROI centred.
          offByY = (newSrcHeight - limitedSource.Width) / 2;
          limitedSource = new Rect(
            limitedSource.Left - offByY,
            limitedSource.Top,
            newSrcHeight,
            limitedSource.Height);
        }
      }

      // check to see if the new rect is off the grid (can happen with zooming in)
      limitedSource = limitedSource.MoveIntoBounds(sourceDisplay);
      // The result is normalized against sourceDisplay again, so callers get the same coordinate
      // space they passed in.
      limitedSource = limitedSource.Normalize(sourceDisplay);
      return limitedSource;
    }

    /// <summary>
    /// Constructs a rectangle (<see cref="Rect"/>) based on the top/left and bottom/right vertices.
    /// </summary>
    /// <param name="left">The left value.</param>
    /// <param name="top">The top value.</param>
    /// <param name="right">The right value.</param>
    /// <param name="bottom">The bottom value.</param>
    /// <returns>A new rectangle with the top/left and bottom right vertices specified.</returns>
    public static Rect RectFromTLRB(double left, double top, double right, double bottom)
    {
      // Right below left or bottom above top yields zero width or height instead of an
      // ArgumentException from Rect.
      return new Rect(left, top, (right - left).LimitTo(0, Double.MaxValue),
         (bottom - top).LimitTo(0, Double.MaxValue));
    }

    /// <summary>
    /// Constructs a union rectangle from an IList of rectangles.
    /// </summary>
    /// <param name="rectangles">An IList of rectangles.</param>
    /// <returns>A union rectangle constructed from an IList of rectangles.</returns>
    public static Rect CreateUnion(this System.Collections.Generic.IList<Rect> rectangles)
    {
      // An empty list returns default(Rect), which is a 0x0 rect at the origin, not Rect.Empty.
      Rect unionRect = rectangles.FirstOrDefault();
      foreach (Rect r in rectangles)
      {
       // Rect is a struct and Union changes this local copy in place; the first element is
       // combined with itself once, which has no effect.
       unionRect.Union(r);
      }
      return unionRect;
    }

    /// <summary>
    /// Make a rectangle with a source rectanle equal in width and height.
    /// If width = height, return the source rectangle unaltered.  If the
    /// width is larger than height, expand the top and bottom.  Otherwise,
    /// expand the left and right.
    /// </summary>
    /// <param name="sourceRect">The source rectangle.</param>
    /// <returns>A rectangle that has width = height.</returns>
    public static Rect ToSquare(this Rect sourceRect)
    {
      Rect destinationRect = sourceRect;
      if (sourceRect.Width == sourceRect.Height)
      {
        return sourceRect;
      }

      if (sourceRect.Width > sourceRect.Height)
      {
        double delta = sourceRect.Width - sourceRect.Height;
        // Half the difference is added above and half below, keeping the vertical centre. A 100x40
        // rect grows 30 on each side to 100x100.
        destinationRect = destinationRect.SetTop(sourceRect.Top - delta / 2);
        destinationRect = destinationRect.SetBottom(sourceRect.Bottom + delta / 2);
      }
      else if (sourceRect.Height > sourceRect.Width)
      {
        double delta = sourceRect.Height - sourceRect.Width;
        destinationRect = destinationRect.SetLeft(sourceRect.Left - delta / 2);
        destinationRect = destinationRect.SetRight(sourceRect.Right + delta / 2);
      }
      return destinationRect;
    }

    /// <summary>
    /// Check to see if one <see cref="Rect"/> is more or less equal to another.
    /// </summary>
    /// <param name="rect1">The <see cref="Rect"/> to compare.</param>
    /// <param name="rect2">The <see cref="Rect"/> to compare to.</param>
    /// <param name="allowedVariation">The value that represents a very tiny distance apart,
    /// mostly just to get around floating point errors.</param>
    /// <returns>True if the <see cref="Rect"/> are more or less equal, false otherwise.</returns>
    public static bool IsRoughlyEqualTo(this Rect rect1, Rect rect2, double allowedVariation = Double.Epsilon)
    {
      if (rect1.IsEmpty && rect2.IsEmpty)
      {
        return true;
      }

      bool xok = Math.Abs(rect1.X - rect2.X) < allowedVariation;
      bool yok = Math.Abs(rect1.Y - rect2.Y) < allowedVariation;
      // Width and height get twice the tolerance, since a size is the difference of two edges that
      // can each be off by allowedVariation.
      bool wok = Math.Abs(rect1.Width - rect2.Width) < allowedVariation * 2;
      bool hok = Math.Abs(rect1.Height - rect2.Height) < allowedVariation * 2;

      return xok && yok && wok && hok;
    }

    /// <summary>
    /// Compares two <see cref="Point"/>s and returns a value indicating if there are roughly equal.
    /// </summary>
    /// <param name="left">The left <see cref="Point"/>.</param>
    /// <param name="right">The right <see cref="Point"/>.</param>
    /// <param name="allowedVariation">The value that represents a very tiny distance apart,
    /// mostly just to get around floating point errors.</param>
    /// <returns>True if the points are roughly equal, false otherwise.</returns>
    public static bool IsRoughlyEqualTo(this Point left, Point right, double allowedVariation = Double.Epsilon)
    {
      return Math.Abs(left.X - right.X) < allowedVariation
        && Math.Abs(left.Y - right.Y) < allowedVariation;
    }

    /// <summary>
    /// Returns true if the rectangle is empty or has zero area.
    /// </summary>
    /// <param name="rect">The rectangle to check.</param>
    /// <returns>True if the rectangle is empty or zero area, false otherwise.</returns>
    public static bool IsEmptyOrZeroArea(this Rect rect)
    {
      // A Rect cannot hold a negative width or height, so Math.Abs only matters for very small
      // values; this also catches rects that collapsed to a line.
      return rect.IsEmpty || Math.Abs(rect.Width) <= double.Epsilon || Math.Abs(rect.Height) <= double.Epsilon;
    }

    /// <summary>
    /// Returns the area of a <see cref="Rect"/>.
    /// </summary>
    /// <param name="rect">The rectangle to compute.</param>
    /// <returns>The area of the rectangle.</returns>
    public static double Area(this Rect rect)
    {
      return rect.Width * rect.Height;
    }

    /// <summary>
    /// Normalzes a <see cref="Point"/> using a <see cref="Size"/>.
    /// </summary>
    /// <param name="point">The point to normalize.</param>
    /// <param name="size">The size of the that defines the bounds of the normalization action.</param>
    /// <returns>The normalized <see cref="Point"/>.</returns>
    public static Point Normalize(this Point point, Size size)
    {
      return new Point(point.X / size.Width, point.Y / size.Height);
    }

    /// <summary>
    /// Clips a <see cref="Point"/> between a minimum and maximum value.
    /// </summary>
    /// <param name="point">The <see cref="Point"/> to clip.</param>
    /// <param name="min">The minimum amount to clip to.</param>
    /// <param name="max">The maximum amount to clip to.</param>
    /// <returns>The clipped point.</returns>
    public static Point Clip(this Point point, double min, double max)
    {
      // If min is greater than max, every coordinate ends up at max because the Min is applied
      // last.
      return new Point(Math.Min(Math.Max(point.X, min), max), Math.Min(Math.Max(point.Y, min), max));
    }

    /// <summary>
    /// Clips a <see cref="Point"/> to between 0.0 and 1.0.
    /// </summary>
    /// <param name="point">The <see cref="Point"/> to clip.</param>
    /// <returns>The clipped point.</returns>
    public static Point ClipToUnit(this Point point)
    {
      return point.Clip(0, 1);
    }

    /// <summary>
    /// Clips a <see cref="Rect"/> between a minimum and maximum value.
    /// </summary>
    /// <param name="rect">The <see cref="Rect"/> to clip.</param>
    /// <param name="min">The minimum amount to clip to.</param>
    /// <param name="max">The maximum amount to clip to.</param>
    /// <returns>The clipped rectangle.</returns>
    public static Rect Clip(this Rect rect, double min, double max)
    {
      // Built from the two clipped corners; a rect lying fully outside the range collapses to zero
      // width or height on the edge it is outside.
      return new Rect(rect.TopLeft.Clip(min, max), rect.BottomRight.Clip(min, max));
    }

    /// <summary>
    /// Clips a <see cref="Rect"/> to between 0.0 and 1.0.
    /// </summary>
    /// <param name="rect">The <see cref="Rect"/> to clip.</param>
    /// <returns>The clipped rectangle.</returns>
    public static Rect ClipToUnit(this Rect rect)
    {
      return rect.Clip(0, 1);
    }

    /// <summary>
    /// Clips a <see cref="Point"/> between a minimum and maximum height/width.
    /// </summary>
    /// <param name="point">The <see cref="Point"/> to clip.</param>
    /// <param name="heightMax">The maximum height to clip to.</param>
    /// <param name="heightMin">The minimum height to clip to.</param>
    /// <param name="widthMax">The maximum width to clip to.</param>
    /// <param name="widthMin">The minimum width to clip to.</param>
    /// <returns>The clipped point.</returns>
    public static Point ClipToBounds(this Point point, double heightMax, double heightMin, double widthMax, double widthMin)
    {
      double newX = point.X;
      double newY = point.Y;

      // Arguments are ordered height max, height min, width max, width min, so callers must pass
      // Bottom, Top, Right, Left in that order.
      if (point.X > widthMax || point.X < widthMin)
      {
        newX = point.X < widthMin ? widthMin : widthMax;
      }
      if (point.Y > heightMax || point.Y < heightMin)
      {
        newY = point.Y < heightMin ? heightMin : heightMax;
      }

      return new Point(newX, newY);
    }
    /// <summary>
    /// Returns the center <see cref="Point"/> of a <see cref="Rect"/>.
    /// </summary>
    /// <param name="rect">The rectangle to compute the center of.</param>
    /// <returns>The center of the rectangle as a point.</returns>
    public static Point CenterPoint(this Rect rect)
    {
      return new Point(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2);
    }
    /// <summary>
    /// Flips the Size paramenters.
    /// </summary>
    /// <param name="size">The <see cref="System.Windows.Size"/> to flip.</param>
    /// <returns>The new flipped <see cref="System.Windows.Size"/>.</returns>
    public static Size FlipSideways(this Size size)
    {
      return new Size(size.Height, size.Width);
    }

    /// <summary>
    /// Convert a <see cref="System.Drawing.Rectangle"/> to a <see cref="Rect"/>.
    /// </summary>
    /// <param name="rect">The rectangle to convert.</param>
    /// <returns>The new <see cref="Rect"/>.</returns>
    public static Rect ToRect(this System.Drawing.Rectangle rect)
    {
      if (rect.IsEmpty)
      {
        return Rect.Empty;
      }

      return new Rect(rect.Left, rect.Top, rect.Width, rect.Height);
    }

    /// <summary>
    /// Convert a <see cref="Rect"/> to a <see cref="System.Drawing.Rectangle"/>.
    /// </summary>
    /// <param name="rect">The rectangle to convert.</param>
    /// <returns>The new <see cref="System.Drawing.Rectangle"/>.</returns>
    public static System.Drawing.Rectangle ToRectangle(this Rect rect)
    {
      if (rect.IsEmpty)
      {
        return System.Drawing.Rectangle.Empty;
      }

      // Casts truncate toward zero, so fractional positions lose their fraction and a 0.9-wide
      // rect becomes 0 wide.
      return new System.Drawing.Rectangle((int)rect.Left, (int)rect.Top, (int)rect.Width, (int)rect.Height);
    }

    /// <summary>
    /// Convert a <see cref="System.Drawing.RectangleF"/> to a <see cref="Rect"/>.
    /// </summary>
    /// <param name="rect">The rectangle to convert.</param>
    /// <returns>The new <see cref="Rect"/>.</returns>
    public static Rect ToRect(this System.Drawing.RectangleF rect)
    {
      if (rect.IsEmpty)
      {
        return Rect.Empty;
      }

      return new Rect(rect.Left, rect.Top, rect.Width, rect.Height);
    }

    /// <summary>
    /// Convert a <see cref="Rect"/> to a <see cref="System.Drawing.RectangleF"/>.
    /// </summary>
    /// <param name="rect">The rectangle to convert.</param>
    /// <returns>The new <see cref="System.Drawing.RectangleF"/>.</returns>
    public static System.Drawing.RectangleF ToRectangleF(this Rect rect)
    {
      if (rect.IsEmpty)
      {
        return System.Drawing.RectangleF.Empty;
      }

      return new System.Drawing.RectangleF((float)rect.Left, (float)rect.Top, (float)rect.Width, (float)rect.Height);
    }

    /// <summary>
    /// Convert a <see cref="System.Drawing.Point"/> to a <see cref="Point"/>.
    /// </summary>
    /// <param name="point">The point to convert.</param>
    /// <returns>The new <see cref="Point"/>.</returns>
    public static Point ToPoint(this System.Drawing.Point point)
    {
      return new Point(point.X, point.Y);
    }

    /// <summary>
    /// Convert a <see cref="Point"/> to a <see cref="System.Drawing.Point"/>.
    /// </summary>
    /// <param name="point">The point to convert.</param>
    /// <returns>The new <see cref="System.Drawing.Point"/>.</returns>
    public static System.Drawing.Point ToDrwPoint(this Point point)
    {
      return new System.Drawing.Point((int)point.X, (int)point.Y);
    }

    /// <summary>
    /// Convert a <see cref="System.Drawing.PointF"/> to a <see cref="Point"/>.
    /// </summary>
    /// <param name="point">The point to convert.</param>
    /// <returns>The new <see cref="Point"/>.</returns>
    public static Point ToPoint(this System.Drawing.PointF point)
    {
      return new Point(point.X, point.Y);
    }

    /// <summary>
    /// Convert a <see cref="Point"/> to a <see cref="System.Drawing.PointF"/>.
    /// </summary>
    /// <param name="point">The point to convert.</param>
    /// <returns>The new <see cref="System.Drawing.PointF"/>.</returns>
    public static System.Drawing.PointF ToPointF(this Point point)
    {
      return new System.Drawing.PointF((float)point.X, (float)point.Y);
    }

    /// <summary>
    /// Convert a <see cref="System.Drawing.Size"/> to a <see cref="Size"/>.
    /// </summary>
    /// <param name="size">The size to convert.</param>
    /// <returns>The new <see cref="Size"/>.</returns>
    public static Size ToSize(this System.Drawing.Size size)
    {
      return new Size(size.Width, size.Height);
    }

    public static System.Drawing.Size ToSize(this Size size)
    {
      return new System.Drawing.Size((int)size.Width, (int)size.Height);
    }
    /// <summary>
    /// Convert a <see cref="System.Drawing.SizeF"/> to a <see cref="Size"/>.
    /// </summary>
    /// <param name="size">The size to convert.</param>
    /// <returns>The new <see cref="Size"/>.</returns>
    public static Size ToSize(this System.Drawing.SizeF size)
    {
      return new Size(size.Width, size.Height);
    }

    /// <summary>
    /// Convert a <see cref="Size"/> to a <see cref="System.Drawing.SizeF"/>.
    /// </summary>
    /// <param name="size">The size to convert.</param>
    /// <returns>The new <see cref="System.Drawing.SizeF"/>.</returns>
    public static System.Drawing.SizeF ToPointF(this Size size)
    {
      return new System.Drawing.SizeF((float)size.Width, (float)size.Height);
    }

    /// <summary>
    /// Moves the left boundary of the <see cref="Rect"/> to the specified horizontal position.
    /// </summary>
    /// <param name="rect">The rectangle.</param>
    /// <param name="value">The horizontal position.</param>
    /// <returns>The modified <see cref="Rect"/>.</returns>
    public static Rect SetLeft(this Rect rect, double value)
    {
      var offset = rect.Right;
      rect.X = value;
      // Right is read before X changes so the right edge stays fixed; moving left past the right
      // edge gives zero width.
      rect.Width = Math.Max(offset - value, 0);
      return rect;
    }

    /// <summary>
    /// Moves the upper boundary of the <see cref="Rect"/> to the specified vertical position.
    /// </summary>
    /// <param name="rect">The rectangle.</param>
    /// <param name="value">The vertical position.</param>
    /// <returns>The modified <see cref="Rect"/>.</returns>
    public static Rect SetTop(this Rect rect, double value)
    {
      var offset = rect.Bottom;
      rect.Y = value;
      rect.Height = Math.Max(offset - value, 0);
      return rect;
    }

    /// <summary>
    /// Moves the right boundary of the <see cref="Rect"/> to the specified horizontal position.
    /// </summary>
    /// <param name="rect">The rectangle.</param>
    /// <param name="value">The horizontal position.</param>
    /// <returns>The modified <see cref="Rect"/>.</returns>
    public static Rect SetRight(this Rect rect, double value)
    {
      // If value is left of X, X moves to value and the width becomes 0; otherwise the left edge
      // stays fixed.
      rect.X = Math.Min(rect.X, value);
      rect.Width = value - rect.X;
      return rect;
    }

    /// <summary>
    /// Moves the lower boundary of the <see cref="Rect"/> to the specified vertical position.
    /// </summary>
    /// <param name="rect">The rectangle.</param>
    /// <param name="value">The vertical position.</param>
    /// <returns>The modified <see cref="Rect"/>.</returns>
    public static Rect SetBottom(this Rect rect, double value)
    {
      rect.Y = Math.Min(rect.Y, value);
      rect.Height = value - rect.Y;
      return rect;
    }


    /// <summary>
    /// Get the left boundary of the <see cref="Int32Rect"/>.
    /// </summary>
    /// <param name="rect">The rectangle.</param>
    /// <returns>left value.</returns>
    public static int GetLeft(this Int32Rect rect)
    {
      return rect.X;
    }

    /// <summary>
    /// Moves the left boundary of the <see cref="Int32Rect"/> to the specified horizontal position.
    /// </summary>
    /// <param name="rect">The rectangle.</param>
    /// <param name="value">The horizontal position.</param>
    /// <returns>The modified <see cref="Int32Rect"/>.</returns>
    public static Int32Rect SetLeft(this Int32Rect rect, int value)
    {
      var offset = rect.GetRight();
      rect.X = value;
      // GetRight is read before X changes so the right edge stays fixed; the width is clamped to
      // zero if value passes it.
      rect.Width = Math.Max(offset - value, 0);
      return rect;
    }

    /// <summary>
    /// Get the upper boundary of the <see cref="Int32Rect"/>.
    /// </summary>
    /// <param name="rect">The rectangle.</param>
    /// <returns>top value.</returns>
    public static int GetTop(this Int32Rect rect)
    {
      return rect.Y;
    }

    /// <summary>
    /// Moves the upper boundary of the <see cref="Int32Rect"/> to the specified vertical position.
    /// </summary>
    /// <param name="rect">The rectangle.</param>
    /// <param name="value">The vertical position.</param>
    /// <returns>The modified <see cref="Int32Rect"/>.</returns>
    public static Int32Rect SetTop(this Int32Rect rect, int value)
    {
      var offset = rect.GetBottom();
      rect.Y = value;
      rect.Height = Math.Max(offset - value, 0);
      return rect;
    }


    /// <summary>
    /// Get the right boundary of the <see cref="Int32Rect"/>.
    /// </summary>
    /// <param name="rect">The rectangle.</param>
    /// <returns>right value.</returns>
    public static int GetRight(this Int32Rect rect)
    {
      return rect.X + rect.Width;
    }

    /// <summary>
    /// Moves the right boundary of the <see cref="Int32Rect"/> to the specified horizontal position.
    /// </summary>
    /// <param name="rect">The rectangle.</param>
    /// <param name="value">The horizontal position.</param>
    /// <returns>The modified <see cref="Int32Rect"/>.</returns>
    public static Int32Rect SetRight(this Int32Rect rect, int value)
    {
      rect.X = Math.Min(rect.X, value);
      rect.Width = value - rect.X;
      return rect;
    }

    /// <summary>
    /// Get the lower boundary of the <see cref="Int32Rect"/>.
    /// </summary>
    /// <param name="rect">The rectangle.</param>
    /// <returns>bottom value.</returns>
    public static int GetBottom(this Int32Rect rect)
    {
      return rect.Y + rect.Height;
    }

    /// <summary>
    /// Moves the lower boundary of the <see cref="Int32Rect"/> to the specified vertical position.
    /// </summary>
    /// <param name="rect">The rectangle.</param>
    /// <param name="value">The vertical position.</param>
    /// <returns>The modified <see cref="Int32Rect"/>.</returns>
    public static Int32Rect SetBottom(this Int32Rect rect, int value)
    {
      rect.Y = Math.Min(rect.Y, value);
      rect.Height = value - rect.Y;
      return rect;
    }

    /// <summary>
    /// <para>
    /// Relocate the rectangle co-ordinates so they are aligned
    /// to their position in the un-rotated image space.
    /// </para>
    /// <para>
    /// An example is the following - Lets say we have an image of
    /// 100x100 image (a square image). Then say we rotate this 
    /// image 90 degrees on the screen. The width and height have
    /// not changed dimensions, and we place a rectangle on the 
    /// rotated image of 20x80 (width x height) and position it at 
    /// (70, 10) - so top left corner 70 pixels from left and 10
    /// pixels from the top of the rotated image.
    /// </para>
    /// <para>
    /// To make sense of this, it can be easier to imagine yourself
    /// still 'looking' at the rotated image. So we would say to
    /// ourselves "I'm on the screen and I see this rectangle of 
    /// width 20 pixels, and height 80 pixels, and it is 70 pixels to 
    /// the right, and 10 pixels up from the bottom left corner of 
    /// the screen."
    /// </para>
    /// <para>
    /// But that's because you are 'seeing' it relative to the rotated 
    /// image. Now, lets say we want to convert this rectangle so it is
    /// viewed in the context of the non-rotated image. So
    /// we need to convert the co-ordinates of the rectangle so that
    /// it is still in the same spot in the original image as it would
    /// be in the rotated image (which we do by imagining ourselves still
    /// being the same place in space when looking at the rotated image).
    /// </para>
    /// <para>
    /// There are two things we agreed upon (using the example above) - the first
    /// is that the width/height does not change because we are not imagining
    /// 'distorting' the actually dimensions of the actual region-of-interest - rather
    /// we are just saying that seen from the perspective of the original image
    /// as a reference frame, we would say "I see a rectangle that is wide 
    /// enough so that it spans 20 pixels, and is 80 pixels tall, and it is 
    /// 70 pixels along and 10 pixels up from the bottom left corner of my screen."
    /// </para>
    /// <para>
    /// Now this is what this function performs to compare apples with apples.
    /// </para>
    /// </summary>
    /// <param name="rect"></param>
    /// <param name="rotation"></param>
    /// <returns></returns>
    public static Rect ToUnrotatedSpace(this Rect rect, rotation rotation)
    {
      // Input is expected in normalized 0..1 space, since each flip subtracts from 1.0. Any other
      // rotation value is returned unchanged.
      Rect unRotatedRect = rect;
      double left = 0;
      double top = 0;

      switch (rotation)
      {
        case rotation.Rotate90:
          // For a 90 degree rotation, the rotated top/bottom map back to the source left/right, so
          // width and height swap. A rect at (0.1, 0.2) sized 0.3x0.4 becomes (0.4, 0.1) sized
          // 0.4x0.3.
          left = 1.0 - rect.Y - rect.Height;
          top = rect.X;
          unRotatedRect = new Rect(left, top, rect.Height, rect.Width);
          break;

        case rotation.Rotate180:
          left = 1.0 - rect.X - rect.Width;
          top = 1.0 - rect.Y - rect.Height;
          unRotatedRect = new Rect(left, top, rect.Width, rect.Height);
          break;

        case rotation.Rotate270:
          left = rect.Y;
          top = 1.0 - rect.X - rect.Width;
          unRotatedRect = new Rect(left, top, rect.Height, rect.Width);
          break;
      }

      return unRotatedRect;
    }
    /// <summary>
    /// Takes a rectangle with corners outside a containing rectangle and attempts
    /// to move the rectangle onto the container by moving the corners one at a time.
    /// </summary>
    /// <remarks>
    /// Useful for ROI placement adjustments. For ex.
    /// if when launching the ROI, the ROI overflowed partially or fully off
    /// the right side of the owning document/image canvas then we would do
    /// newRoi = oldRoi.ClipRectWithinContainer(containingRect).
    /// Each corner is clipped into the bounds of the container.
    /// </remarks>
    /// <param name="rect">The source rect.</param>
    /// <param name="container">The container rect who's bounds to reference during the clip.</param>
    /// <returns></returns>
    public static Rect ClipRectWithinContainer(this Rect rect, Rect container)
    {
      // Each corner is clamped on its own, so a rect fully outside the container collapses onto
      // its edge instead of being moved inside.
      Point clippedTopLeft = rect.TopLeft.ClipToBounds(container.Bottom, container.Top, container.Right, container.Left);
      Point clippedBottomRight = rect.BottomRight.ClipToBounds(container.Bottom, container.Top, container.Right, container.Left);
      return new Rect(clippedTopLeft, clippedBottomRight);

    }
    public static float DegreesToRadians(this float degrees)
    {
      const float pi = 3.1415927f;
      // pi is kept as a float constant so the whole calculation stays in single precision.
      return (degrees * pi / 180.0f);
    }
    #endregion

    #region Private Members
    private static readonly int ms_dpiX;
    private static readonly int ms_dpiY;
    #endregion

  }
}
