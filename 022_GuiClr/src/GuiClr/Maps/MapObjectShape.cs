/*
 * Base for labelled map shapes. It draws the label centred in the bounding rectangle and picks the
 * pen and brush that subclasses paint with from the shape's state. Selected wins over hot, hot
 * wins over the flashing high and low states, and the plain style is used otherwise. Selection or
 * hot changes repaint the whole view. The static pens and brushes are built once in the static
 * constructor and shared by every instance.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


using GuiClr.Base.Helpers;

namespace GuiClr.Maps
{
  internal abstract class MapObjectShape : MapObject
  {
    private string m_pLabel;

    public MapObjectShape(MapView pView)
      : base(pView)
    {
    }

    public string       Label
    {
      get
      {
        return m_pLabel;
      }
      set
      {
        m_pLabel = value;
      }
    }

    /// <summary>
    /// A null or empty label draws nothing. The bounds corners are converted to client coordinates
    /// so the text box matches the shape on screen. The label is drawn four times in black, shifted
    /// one pixel left, right, up and down, and then once in white at the true position. This gives
    /// white text with a black outline that stays readable on any map background. The flags keep it
    /// on one line, centred, and end it with an ellipsis when it does not fit.
    /// </summary>
    public override void Draw(Graphics  pGraphics)
    {
      string  s = m_pLabel;

      if ( !String.IsNullOrEmpty(s) )
      {
        int                       fooY, fooW, fooH, fooX;
        Font                      f = ResourceCache.SmallBoldDialogFont;
        Color                     fgColor = Color.Black;
        Rectangle                 rect, rect1, rect2, rect3, rect4;
        Color                     color1 = Color.White;
        Rectangle                 bounds = BoundingRectangle;
        Point                     topLeft = new Point(bounds.Left, bounds.Top);
        Point                     bottomRight = new Point(bounds.Right, bounds.Bottom);
        Point                     p1, p2;

        p1 = View_.BitmapToClient(ref topLeft);
        p2 = View_.BitmapToClient(ref bottomRight);
        fooX = p1.X;
        fooY = p1.Y;
        fooW = (p2.X - p1.X);
        fooH = (p2.Y - p1.Y);

        rect1 = new Rectangle(fooX - 1, fooY,     fooW, fooH);
        rect2 = new Rectangle(fooX + 1, fooY,     fooW, fooH);
        rect3 = new Rectangle(fooX,     fooY - 1, fooW, fooH);
        rect4 = new Rectangle(fooX,     fooY + 1, fooW, fooH);
        rect  = new Rectangle(fooX,     fooY,     fooW, fooH);

        color1 = Color.White;

        TextRenderer.DrawText(pGraphics, s, f, rect1, fgColor, TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
        TextRenderer.DrawText(pGraphics, s, f, rect2, fgColor, TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
        TextRenderer.DrawText(pGraphics, s, f, rect3, fgColor, TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
        TextRenderer.DrawText(pGraphics, s, f, rect4, fgColor, TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
        TextRenderer.DrawText(pGraphics, s, f, rect,  color1, TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
      }
    }

    /// <summary>
    /// Unlike some overrides, this does not call the base. It only invalidates the whole view so
    /// the new pen and brush are drawn.
    /// </summary>
    protected override void OnSelectedChanged_()
    {
      View_.Invalidate();
    }

    protected override void OnHotChanged_()
    {
      View_.Invalidate();
    }

    #region Helpers


    private static  Brush   ms_pViewBrush;
    private static  Brush   ms_pViewHotBrush;
    private static  Brush   ms_pViewSelectedBrush;


    private static  Pen     ms_pViewPen;
    private static  Pen     ms_pViewHotPen;
    private static  Pen     ms_pViewSelectedPen;

    /// <summary>
    /// Order matters. A selected shape keeps the selected pen even while flashing. The flashing
    /// pens come from MapObject and apply only when the shape is neither selected nor hot.
    /// </summary>
    protected Pen  Pen_
    {
      get
      {
        if (Selected)
        {
          return ms_pViewSelectedPen;
        }
        else if (Hot)
        {
          return ms_pViewHotPen;
        }
        else
        {
          if (FlashState_t.flashingHigh == FlashState_)
          {
            return MapObject.ms_pFlashingHighPen;
          }
          else if (FlashState_t.flashingLow == FlashState_)
          {
            return MapObject.ms_pFlashingLowPen;
          }
          
          return ms_pViewPen;
        }
      }
    }

    /// <summary>
    /// Uses the same priority as Pen_: selected, then hot, then flashing high or low, then the
    /// plain brush.
    /// </summary>
    protected Brush Brush_
    {
      get
      {
        if (Selected)
        {
          return ms_pViewSelectedBrush;
        }
        else if (Hot)
        {
          return ms_pViewHotBrush;
        }
        else
        {
          if (FlashState_t.flashingHigh == FlashState_)
          {
            return MapObject.ms_pFlashingHighBrush;
          }
          else if (FlashState_t.flashingLow == FlashState_)
          {
            return MapObject.ms_pFlashingLowBrush;
          }

          return ms_pViewBrush;
        }
      }
    }

    /// <summary>
    /// The plain and hot fills are translucent red, with alpha 50 and 80. The selected fill is a
    /// red diagonal-cross hatch. The plain pen is one pixel wide, and the hot and selected pens are
    /// two pixels wide.
    /// </summary>
    static MapObjectShape()
    {
      ms_pViewBrush           = new SolidBrush(Color.FromArgb(50, 255, 0, 0));
      ms_pViewHotBrush        = new SolidBrush(Color.FromArgb(80, 255, 0, 0));
      ms_pViewSelectedBrush   = new HatchBrush(HatchStyle.DiagonalCross, 
                                               Color.FromArgb(255,255,0,0),
                                               Color.FromArgb(125,255,0,0));

      ms_pViewPen             = new Pen(Color.FromArgb(255, 255, 0, 0));
      ms_pViewHotPen          = new Pen(Color.FromArgb(255, 255, 0, 0), 2);
      ms_pViewSelectedPen     = new Pen(Color.FromArgb(255, 255, 0, 0), 2);
    }

    #endregion

    #region IDisposable Members

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        base.Dispose(true);
      }
      else
      {
        base.Dispose(false);
      }
    }

    #endregion
  }
}
