/*
 * Builds GDI+ paths and draws scrollbar parts with them. CreateArrow makes a closed triangle
 * centred in a bounds rectangle, sized by fixed fractions of that rectangle. DrawScrollbarButton
 * strokes and fills that triangle. DrawScrollbarThumb insets its bounds by a margin and draws and
 * fills a rounded rectangle through DrawRoundedRectangle and FillRoundedRectangle, both of which
 * get their outline from RoundedRect. Each public drawing method logs an error and returns without
 * drawing when the graphics or the pen or brush is null.
 */
using EagleClr;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace GuiClr.Utils
{
  public static class GraphicsOps
  {
    #region Public Methods

    /// <summary>
    /// The triangle's span is a fraction of the bounds, truncated to int. For example, Up in a
    /// 20x30 box at (0,0) gives arrowWidth 14 and arrowHeight 9 (from 9.9), so the points are
    /// (3,19), (10,11) and (17,19).
    /// </summary>
    public static GraphicsPath CreateArrow(Rectangle bounds, System.Windows.Forms.ArrowDirection direction)
    {
      Point location = bounds.Location;

      int arrowWidth = 0;
      int arrowHeight = 0;
      // A direction that matches no case leaves this list empty, so the figure gets no points.
      List<Point> arrowPath = new List<Point>();


      GraphicsPath path = new GraphicsPath();
      switch (direction)
      {
        case System.Windows.Forms.ArrowDirection.Up:
          arrowWidth = (int)(bounds.Width * k_arrowWidthPerc);
          arrowHeight = (int)(bounds.Height * k_arrowHeightPerc);

          arrowPath = new List<Point>
          {
            new Point(location.X + (bounds.Width / 2 - (arrowWidth / 2)), location.Y + (bounds.Height / 2 + (arrowHeight / 2))),
            new Point(location.X + (bounds.Width / 2), location.Y + (bounds.Height / 2 - (arrowHeight / 2))),
            new Point(location.X + (bounds.Width / 2 + (arrowWidth / 2)), location.Y + (bounds.Height / 2 + (arrowHeight / 2)))
          };
          break;

        case System.Windows.Forms.ArrowDirection.Down:
          arrowWidth = (int)(bounds.Width * k_arrowWidthPerc);
          arrowHeight = (int)(bounds.Height * k_arrowHeightPerc);

          arrowPath = new List<Point>
          {
            new Point(location.X + (bounds.Width / 2 - (arrowWidth / 2)), location.Y + (bounds.Height / 2 - (arrowHeight / 2))),
            new Point(location.X + (bounds.Width / 2), location.Y + (bounds.Height / 2 + (arrowHeight / 2))),
            new Point(location.X + (bounds.Width / 2 + (arrowWidth / 2)), location.Y + (bounds.Height / 2 - (arrowHeight / 2)))
          };
          break;

        // For Left and Right the arrow is turned, so arrowHeight spans x and arrowWidth spans y.
        // Both are still taken from the bounds width and height as in Up and Down.
        case System.Windows.Forms.ArrowDirection.Right:
          arrowWidth = (int)(bounds.Width * k_arrowWidthPerc);
          arrowHeight = (int)(bounds.Height * k_arrowHeightPerc);

          // Right puts the base on the left at centre minus arrowHeight/2 and the tip on the right
          // at centre plus arrowHeight/2.
          arrowPath = new List<Point>
          {
             new Point(location.X + (bounds.Width / 2 - (arrowHeight / 2)), location.Y + (bounds.Height / 2 - (arrowWidth / 2))),
            new Point(location.X + (bounds.Width / 2 + (arrowHeight / 2)), location.Y + (bounds.Height / 2)),
            new Point(location.X + (bounds.Width / 2 - (arrowHeight / 2)), location.Y + (bounds.Height / 2 + (arrowWidth / 2)))
          };
          break;

        case System.Windows.Forms.ArrowDirection.Left:
          arrowWidth = (int)(bounds.Width * k_arrowWidthPerc);
          arrowHeight = (int)(bounds.Height * k_arrowHeightPerc);

          // Left mirrors Right: the base sits on the right and the tip points left.
          arrowPath = new List<Point>
          {
            new Point(location.X + (bounds.Width / 2 + (arrowHeight / 2)), location.Y + (bounds.Height / 2 - (arrowWidth / 2))),
            new Point(location.X + (bounds.Width / 2 + (arrowHeight / 2)), location.Y + (bounds.Height / 2 + (arrowWidth / 2))),
            new Point(location.X + (bounds.Width / 2 - (arrowHeight / 2)), location.Y + (bounds.Height / 2))
          };
          break;
      }

      // Closing the figure joins the last point to the first, so stroke and fill see a full
      // triangle.
      path.StartFigure();
      path.AddLines(arrowPath.ToArray());
      path.CloseFigure();

      return path;
    }

    /// <summary>
    /// Draws a rounded rectangle
    /// </summary>
    /// <remarks>
    /// https://stackoverflow.com/questions/27237355/c-sharp-round-corners-rectangle-using-drawpath-function
    /// </remarks>
    /// <param name="graphics"></param>
    /// <param name="pen"></param>
    /// <param name="bounds"></param>
    /// <param name="cornerRadius"></param>
    public static void DrawRoundedRectangle(this Graphics graphics, Pen pen, Rectangle bounds, int cornerRadius)
    {
      if (graphics == null)
      {
        ms_logger.Error("DrawRoundedRectangle - graphics is null");
        return;
      }
      if (pen == null)
      {
        ms_logger.Error("DrawRoundedRectangle - pen is null");
        return;
      }

      // The path is disposed once it has been drawn.
      using (GraphicsPath path = RoundedRect(bounds, cornerRadius))
      {
        graphics.DrawPath(pen, path);
      }
    }

    /// <summary>
    /// DrawScrollbarButton
    /// </summary>
    /// <param name="graphics"></param>
    /// <param name="bounds"></param>
    /// <param name="direction"></param>
    /// <param name="brush"></param>
    public static void DrawScrollbarButton(this Graphics graphics, Rectangle bounds, System.Windows.Forms.ArrowDirection direction, SolidBrush brush)
    {
      if (graphics == null)
      {
        ms_logger.Error("DrawScrollbarButton - graphics is null");
        return;
      }
      if (brush == null)
      {
        ms_logger.Error("DrawScrollbarButton - brush is null");
        return;
      }

      GraphicsPath path = new GraphicsPath();
      if (direction.HasFlag(System.Windows.Forms.ArrowDirection.Up) | direction.HasFlag(System.Windows.Forms.ArrowDirection.Down))
      {
        path = CreateArrow(bounds, direction);
      }
      else
      {
        path = CreateArrow(bounds, direction);
      }

      // A 1-pixel pen from the same brush outlines the fill in its colour. SmoothingMode stays
      // AntiAlias on the caller's Graphics after return.
      Pen pen = new Pen(brush, 1);
      graphics.SmoothingMode = SmoothingMode.AntiAlias;
      graphics.DrawPath(pen, path);
      graphics.FillPath(brush, path);
    }

    public static void DrawScrollbarThumb(this Graphics graphics, Rectangle bounds, SolidBrush brush)
    {
      if (graphics == null)
      {
        ms_logger.Error("DrawScrollbarThumb - graphics is null");
        return;
      }
      if (brush == null)
      {
        ms_logger.Error("DrawScrollbarThumb - brush is null");
        return;
      }

      // The thumb is inset by k_thumbMargin on each side, and Math.Abs keeps the size non-negative
      // when the bounds are thinner than twice the margin. For example, bounds 10x40 at (0,0) give
      // a 6x36 thumb.
      int thumbHeight = Math.Abs(bounds.Height - 2 * k_thumbMargin);
      int thumbWidth = Math.Abs(bounds.Width - 2 * k_thumbMargin);

      float newH = thumbHeight / 2.0f;
      float originalH = bounds.Height / 2.0f;
      // Half the old size minus half the new size recentres the thumb. In the 10x40 example this
      // is 20-18=2 for y, and 5-3=2 for x.
      int yPos = (int)(bounds.Location.Y + originalH - newH);

      float newW = thumbWidth / 2.0f;
      float originalW = bounds.Width / 2.0f;
      int xPos = (int)(bounds.Location.X + originalW - newW);

      Rectangle thumbBounds = new Rectangle(xPos, yPos, thumbWidth, thumbHeight);
      // Outline and fill use the same colour with radius k_cornerRadius. The fill goes on after
      // the stroke.
      graphics.DrawRoundedRectangle(new Pen(brush.Color), thumbBounds, k_cornerRadius);
      graphics.FillRoundedRectangle(brush, thumbBounds, k_cornerRadius);
    }

    /// <summary>
    /// FillRoundedRectangle
    /// </summary>
    /// <remarks>
    /// https://stackoverflow.com/questions/27237355/c-sharp-round-corners-rectangle-using-drawpath-function
    /// </remarks>
    /// <param name="graphics"></param>
    /// <param name="brush"></param>
    /// <param name="bounds"></param>
    /// <param name="cornerRadius"></param>
    public static void FillRoundedRectangle(this Graphics graphics, Brush brush, Rectangle bounds, int cornerRadius)
    {
      if (graphics == null)
      {
        ms_logger.Error("FillRoundedRectangle - graphics is null");
        return;
      }
      if (brush == null)
      {
        ms_logger.Error("FillRoundedRectangle - brush is null");
        return;
      }

      using (GraphicsPath path = RoundedRect(bounds, cornerRadius))
      {
        graphics.FillPath(brush, path);
      }
    }

    #endregion


    #region Private Methods

    /// <summary>
    /// RoundedRect
    /// </summary>
    /// <remarks>
    /// https://stackoverflow.com/questions/27237355/c-sharp-round-corners-rectangle-using-drawpath-function
    /// </remarks>
    /// <param name="bounds"></param>
    /// <param name="radius"></param>
    /// <returns></returns>
    private static GraphicsPath RoundedRect(Rectangle bounds, int radius)
    {
      // One diameter-sized box is moved to each corner in turn, clockwise from the top left. For
      // bounds (0,0,40,20) with radius 5, the boxes sit at (0,0), (30,0), (30,10) and (0,10), each
      // 10x10.
      int diameter = radius * 2;
      Size size = new Size(diameter, diameter);
      Rectangle arc = new Rectangle(bounds.Location, size);
      GraphicsPath path = new GraphicsPath();

      // A zero radius takes the plain rectangle path and skips the arcs.
      if (radius == 0)
      {
        path.AddRectangle(bounds);
        return path;
      }

      // top left arc  
      path.AddArc(arc, 180, 90);

      // top right arc  
      arc.X = bounds.Right - diameter;
      path.AddArc(arc, 270, 90);

      // bottom right arc  
      arc.Y = bounds.Bottom - diameter;
      path.AddArc(arc, 0, 90);

      // bottom left arc 
      arc.X = bounds.Left;
      path.AddArc(arc, 90, 90);

      // GDI+ joins consecutive arcs in one figure with straight lines for the top, right and
      // bottom edges. Closing the figure adds the left edge.
      path.CloseFigure();
      return path;
    }

    #endregion

    #region Private Members

    /// <summary>
    /// The logger is only written to when a drawing method gets a null argument.
    /// </summary>
    private static readonly Logger ms_logger = new Logger("GuiClr.Utils.GraphicsOps");

    /// <summary>
    /// These fix the thumb corner radius and per-side margin in pixels, and the fractions of the
    /// bounds width and height that the arrow spans.
    /// </summary>
    private static readonly int k_cornerRadius = 5;
    private static readonly int k_thumbMargin = 2;
    private static readonly float k_arrowWidthPerc = 0.7f;
    private static readonly float k_arrowHeightPerc = 0.33f;

    #endregion
  }
}
