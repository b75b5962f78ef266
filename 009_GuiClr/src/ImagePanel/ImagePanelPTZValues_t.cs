/*
 * Holds one snapshot of PTZ interaction values for the image panel and compares snapshots with a
 * small tolerance.
 */
#pragma warning disable 109

using System;
using System.Drawing;


namespace GuiClr.ImagePanel
{
#pragma warning disable 109

  public struct ImagePanelPTZValues_t
  {
    public ImagePanelPTZState_t state;
    public RectangleF roi;
    public DateTime roiStartTime;
    public PointF panPt;
    public PointF mousePt;
    public double velocity;

    // operators

    public static bool operator == (ImagePanelPTZValues_t lhs, ImagePanelPTZValues_t rhs)
    {
      // state and roi must match exactly, while each point coordinate and the velocity may differ
      // by less than 1e-05. For example, velocities 2.000001 and 2.000009 differ by 8e-06 and
      // count as equal. roiStartTime is not compared, so snapshots that differ only in start time
      // are equal.
      return (lhs.state == rhs.state &&
              lhs.roi == rhs.roi &&
              Math.Abs(lhs.panPt.X - rhs.panPt.X) < 1e-05 &&
              Math.Abs(lhs.panPt.Y - rhs.panPt.Y) < 1e-05 &&
              Math.Abs(lhs.mousePt.X - rhs.mousePt.X) < 1e-05 &&
              Math.Abs(lhs.mousePt.Y - rhs.mousePt.Y) < 1e-05 &&
              Math.Abs(lhs.velocity - rhs.velocity) < 1e-05);
    }
    public static bool operator != (ImagePanelPTZValues_t lhs, ImagePanelPTZValues_t rhs)
    {
      // Defined as the negation of ==, so it uses the same tolerance and also ignores
      // roiStartTime.
      return !(lhs == rhs);
    }
  };


  #pragma warning restore 109
}
