/*
 * Draws a small square or round grip centred on a point of the map and hit-tests a slightly larger
 * area around it. A cursor can be set on it that overrides the base cursor, and it is never
 * selectable itself.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GuiClr.Maps
{
  internal class MapObjectHandle : MapObject
  {
    private Cursor   m_pCursor;

    /// <summary>
    /// If setting Selectable throws, abort stays false and the base is disposed before the
    /// exception propagates.
    /// </summary>
    public MapObjectHandle(MapView pView)
      : base(pView)
    {
      m_bCircle           = false;

      bool abort = false;
      try
      {
        Selectable    = false;

        abort = true;
      }
      finally
      {
        if (!abort)
        {
          base.Dispose(true);
        }
      }
    }

    public bool Circle
    {
      get
      {
        return m_bCircle;
      }
      set
      {
        m_bCircle = value;
      }
    }

    /// <summary>
    /// Location is converted from bitmap to client coordinates, and an 8×8 box is centred on it:
    /// black fill, white outline.
    /// </summary>
    public override void Draw(Graphics pGraphics)
    {
      Rectangle       r;
      Point           p;

      p           = Location;

      p           = View_.BitmapToClient(ref p);

      r           = new Rectangle(p.X - 4, p.Y - 4, 8, 8);

      if ( !m_bCircle )
      {
        pGraphics.FillRectangle(Brushes.Black, r);
        pGraphics.DrawRectangle(Pens.White, r);
      }
      else
      {
        pGraphics.SmoothingMode = SmoothingMode.AntiAlias;
        pGraphics.FillEllipse(Brushes.Black, r);
        pGraphics.DrawEllipse(Pens.White, r);
      }
    }

    /// <summary>
    /// The hit box is 12×12, two pixels wider on each side than the drawn grip, so it is easier to
    /// grab. Only clientPt is tested.
    /// </summary>
    public override bool Intersects(ref Point clientPt, ref Point bitmapPt)
    {
      Rectangle       r;
      Point           p;

      p           = Location;

      p           = View_.BitmapToClient(ref p);

      r           = new Rectangle(p.X - 6, p.Y - 6, 12, 12);

      return r.Contains(clientPt);
    }


    /// <summary>
    /// Returns the cursor set here, or falls back to the base cursor while none has been set.
    /// </summary>
    public override Cursor Cursor
    {
      get
      {
        if (null != m_pCursor)
        {
          return m_pCursor;
        }

        return base.Cursor;
      }
      set
      {
        m_pCursor = value;
      }
    }

    private bool    m_bCircle;
  }
}
