/*
 * Map object that draws an image centred on its location and, below it, a single-line label in
 * white with a one-unit black outline. When every label character has a glyph in the cached font,
 * the label comes from MapLabelCache glyph runs; otherwise it falls back to FormattedText in the
 * shared typeface. UpdateFonts_ keeps the cache, and when needed the fallback texts, in step with
 * the label and size; it runs at construction and on every label or size change. Hot and selected
 * states only trigger a redraw, and Draw adds a translucent highlight behind the image for them.
 */
using GuiClr;
using GuiClr.Res;
using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media;
using static Module1;
using Point = System.Drawing.Point;

namespace @GuiClr.Maps
{
  public unsafe class MapObjectImageAndLabel : MapObject
  {
    private ImageSource? m_pImage;
    /// <summary>
    /// Created by the first UpdateFonts_ call, from Construct_, and reused afterwards; Draw relies
    /// on it being non-null.
    /// </summary>
    private MapLabelCache? m_pLabelCache;
    private SolidColorBrush? m_pFontColor;
    private SolidColorBrush? m_pFontStrokeColor;
    private static SolidColorBrush? ms_pHotBrush;
    private static System.Windows.Media.Pen? ms_pHotPen;
    private static SolidColorBrush? ms_pSelectedBrush;
    private static System.Windows.Media.Pen? ms_pSelectedPen;
    /// <summary>
    /// Fallback white text and black outline text; they are built only when the label cache reports
    /// missing glyphs, which is also the only case in which Draw uses them.
    /// </summary>
    private FormattedText? m_baseFont;
    private FormattedText? m_borderFont;
    private static Typeface? ms_typeFace;

    public MapObjectImageAndLabel(MapView pView) : base(pView)
    {
      // If Construct_ throws, the base object is disposed before the exception leaves the
      // constructor.
      bool constructed = false;
      try
      {
        Construct_();
        constructed = true;
      }
      finally
      {
        if (!constructed)
        {
          base.Dispose(true);
        }
      }
    }

    private void OnDispose_()
    {
      Destruct_();
    }

    private void OnFinalize_()
    {
      Destruct_();
    }

    public override bool Intersects(ref Point clientPt, ref Point bitmapPt)
    {
      Point _Location = Location;
      Point _ClientLocation = View_.BitmapToClient(ref _Location);
      // Hit box in client coordinates around the image centre, exclusive on every side: 40 to the
      // left and right, 20 above and 40 below, so it reaches further down than up.
      return clientPt.X > _ClientLocation.X - 40
        && clientPt.X < _ClientLocation.X + 40
        && clientPt.Y > _ClientLocation.Y - 20
        && clientPt.Y < _ClientLocation.Y + 40;
    }

    public override void Draw(System.Windows.Media.DrawingContext drawingContext)
    {
      System.Windows.Media.ImageSource tmpImage = null;
      tmpImage = Image;
      // Without an image nothing is drawn, not even the label.
      if (!IsImageSourceNull(ref tmpImage))
      {
        double bitmapHeight = tmpImage.Height;
        double bitmapWidth = tmpImage.Width;
        int intHeight = ((int)(bitmapHeight));
        int intWidth = ((int)(bitmapWidth));
        // Convert bitmapSize to same type as intHeight and intWidth
        System.Drawing.Size iconCenterSize = new System.Drawing.Size(((int)(bitmapWidth * 0.5)), ((int)(bitmapHeight * 0.5)));
        Point _Location = Location;
        Point clientLocation = View_.BitmapToClient(ref _Location);
        // r is the image rectangle in client coordinates with its centre on the location; a 32 by
        // 24 image at client (200,100) spans (184,88) to (216,112).
        System.Drawing.Rectangle r = new System.Drawing.Rectangle(clientLocation.X - iconCenterSize.Width, clientLocation.Y - iconCenterSize.Height, intWidth, intHeight);
        if (Selected || Hot)
        {
          int halfWidth = intWidth / 2;
          int halfHeight = intHeight / 2;
          System.Windows.Rect circleRect = new System.Windows.Rect(clientLocation.X - halfWidth, clientLocation.Y - halfHeight, intWidth, intHeight);
          System.Windows.Media.Brush circleBrush = ms_pHotBrush;
          System.Windows.Media.Pen circlePen = ms_pHotPen;
          // Selected takes precedence over hot when both are set.
          if (Selected)
          {
            circleBrush = ms_pSelectedBrush;
            circlePen = ms_pSelectedPen;
          }
          // Must use rounded rectangle. Circular gets filled in incompletely.
          drawingContext.DrawRoundedRectangle(circleBrush, circlePen, circleRect, 3, 3);
        }
        // Two translations move the origin to the image's top-left corner so the image can be
        // drawn at (0,0); both are popped before the label is drawn.
        drawingContext.PushTransform(new TranslateTransform(clientLocation.X, clientLocation.Y));
        drawingContext.PushTransform(new TranslateTransform(-iconCenterSize.Width, -iconCenterSize.Height));
        // Draw from top left corner
        System.Windows.Rect finalRenderSize = new System.Windows.Rect(0, 0, r.Width, r.Height);
        drawingContext.DrawImage(tmpImage, finalRenderSize);
        drawingContext.Pop();
        drawingContext.Pop();
        string label = Label;
        if (!string.IsNullOrEmpty(label))
        {
          if (m_pLabelCache.HasFontGlyph)
          {
            // The label is anchored at the icon's horizontal centre and its bottom edge.
            System.Windows.Point renderingPosition = new System.Windows.Point(((double)(clientLocation.X)), ((double)(r.Bottom)));
            // The setter invalidates the cache, so it is assigned only when the position has
            // actually changed; otherwise the runs built earlier are reused.
            if (!m_pLabelCache.RenderingLocation.Equals(renderingPosition))
            {
              m_pLabelCache.RenderingLocation = renderingPosition;
            }
            if (!m_pLabelCache.IsCacheValid)
            {
              m_pLabelCache.CreateCache();
            }
            // CreateCache puts the unshifted run fifth, so it gets the white fill brush and the
            // four shifted runs before it get the black stroke brush, which leaves the fill on
            // top.
            int layerCount = 1;
            foreach (GlyphRun useThisLayer in m_pLabelCache.GlyphFonts)
            {
              if (layerCount == 5) // Layer of base letters
              {
                drawingContext.DrawGlyphRun(m_pFontColor, useThisLayer);
              }
              else // Layer of stroke letters
              {
                drawingContext.DrawGlyphRun(m_pFontStrokeColor, useThisLayer);
              }
              layerCount = layerCount + 1;
            }
          }
          else
          {
            // Fallback path: m_baseFont and m_borderFont exist here because UpdateFonts_ builds
            // them whenever HasFontGlyph is false. The text is centred on the icon and starts two
            // units below it; with x 200 and a text width of 60 it starts at 170.
            double xLocationCenter = ((double)(clientLocation.X));
            int xStartDrawing = ((int)(xLocationCenter - m_baseFont.Width * 0.5));
            int yStartDrawing = r.Bottom + 2;
            int yFinalDrawingPoint = yStartDrawing;
            // The border text is drawn shifted one unit left, right, up and down, and then the
            // base text goes on top at the unshifted spot.
            System.Windows.Point xHigh = new System.Windows.Point((xStartDrawing - 1), yFinalDrawingPoint);
            drawingContext.DrawText(m_borderFont, xHigh);
            System.Windows.Point xLow = new System.Windows.Point((xStartDrawing + 1), yFinalDrawingPoint);
            drawingContext.DrawText(m_borderFont, xLow);
            double xCenterDrawing = xStartDrawing;
            System.Windows.Point yLow = new System.Windows.Point(xCenterDrawing, (yStartDrawing - 1));
            drawingContext.DrawText(m_borderFont, yLow);
            System.Windows.Point yHigh = new System.Windows.Point(xCenterDrawing, (yStartDrawing + 1));
            drawingContext.DrawText(m_borderFont, yHigh);
            System.Windows.Point originalUpDownPosition = new System.Windows.Point(xCenterDrawing, yFinalDrawingPoint);
            drawingContext.DrawText(m_baseFont, originalUpDownPosition);
          }
        }
      }
    }

    public ImageSource? Image
    {
      get
      {
        return m_pImage;
      }
      set
      {
        m_pImage = value;
        // Only a redraw is triggered; the label cache is not touched.
        View_.Invalidate(false);
      }
    }

    protected override void OnHotChanged_()
    {
      // The highlight is drawn in Draw from Hot and Selected, so a redraw is all these changes
      // need.
      View_.Invalidate(false);
    }

    protected override void OnSelectedChanged_()
    {
      View_.Invalidate(false);
    }

    protected override void OnLabelChanged_()
    {
      // Label and size both feed the cached text, font size and width limit, so the fonts are
      // refreshed before redrawing.
      UpdateFonts_();
      View_.Invalidate(false);
    }

    protected override void OnSizeChanged_()
    {
      UpdateFonts_();
      View_.Invalidate(false);
    }
    
    private void Construct_()
    {
      // White fill and black outline brushes for the glyph-run path.
      m_pFontColor = new SolidColorBrush(((System.Windows.Media.Color)(System.Windows.Media.Colors.White)));
      m_pFontStrokeColor = new SolidColorBrush(((System.Windows.Media.Color)(System.Windows.Media.Colors.Black)));
      UpdateFonts_();
    }

    private void Destruct_()
    {
    }
    
    private void UpdateFonts_()
    {
      string Label_LocalTemp;
      // The first call builds the cache; later calls assign only the values that differ, because
      // each MapLabelCache setter invalidates its runs and the Text setter also rechecks glyph
      // coverage.
      if (m_pLabelCache == null)
      {
        Label_LocalTemp = "";
        if (Label != null)
        {
          Label_LocalTemp = Label;
        }
        m_pLabelCache = new MapLabelCache(GetFontSize_(), GetMaxTextWidth_(), Label_LocalTemp);
      }
      else
      {
        // A null label is replaced with an empty string so the cache never gets a null text, since
        // its glyph check reads the text's Length.
        if (Label == null)
        {
          Label = "";
        }
        if (!m_pLabelCache.Text.Equals(Label))
        {
          m_pLabelCache.Text = Label;
        }
        if (m_pLabelCache.FontSize != GetFontSize_())
        {
          m_pLabelCache.FontSize = GetFontSize_();
        }
        if (m_pLabelCache.MaxWidth != GetMaxTextWidth_())
        {
          m_pLabelCache.MaxWidth = GetMaxTextWidth_();
        }
      }
      // The fallback texts are rebuilt only when the glyph path cannot be used.
      if (!m_pLabelCache.HasFontGlyph)
      {
        CreateBaseFont_();
      }
    }
    
    private void CreateBaseFont_()
    {
      // Both texts share the label, typeface and size, and each is limited to one line no wider
      // than the size's maximum, the same limit the cache gets.
      double fontSize = GetFontSize_();
      if (Label == null)
      {
        Label = "";
      }
      this.m_baseFont = new FormattedText(Label, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, ms_typeFace, fontSize,
          new SolidColorBrush(((System.Windows.Media.Color)(System.Windows.Media.Colors.White))));
      m_baseFont.MaxLineCount = 1;
      m_baseFont.MaxTextWidth = GetMaxTextWidth_();
      this.m_borderFont = new FormattedText(Label, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, ms_typeFace, fontSize,
          new SolidColorBrush(((System.Windows.Media.Color)(System.Windows.Media.Colors.Black))));
      m_borderFont.MaxLineCount = 1;
      m_borderFont.MaxTextWidth = GetMaxTextWidth_();
    }
    
    private double GetMaxTextWidth_()
    {
      // Width limit by size: small 125, medium 150, large 175, and 125 for any other value.
      switch (this.Size)
      {
        case IconFontSize_t.sizeSmall:
        {
          return 125.0;
        }
        case IconFontSize_t.sizeMedium:
        {
          return 150.0;
        }
        case IconFontSize_t.sizeLarge:
        {
          return 175.0;
        }
        default:
        {
          return 125.0;
        }
      };
    }

    static MapObjectImageAndLabel()
    {
      // Shared highlight resources: hot uses a faint white fill (alpha 50) with a 2-unit pen at
      // alpha 150, and selected uses a stronger fill (alpha 100) with an opaque white 2-unit pen.
      ms_pHotBrush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(50, 255, 255, 255));
      ms_pHotPen = new System.Windows.Media.Pen(new SolidColorBrush(System.Windows.Media.Color.FromArgb(150, 255, 255, 255)), 2);
      ms_pSelectedBrush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(100, 255, 255, 255));
      ms_pSelectedPen = new System.Windows.Media.Pen(new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 255, 255)), 2);
      ms_typeFace = ResourceCache.GetTypeface(Typefaces.normal);
    }

    [HandleProcessCorruptedStateExceptions]
    
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Both paths run Destruct_, through OnDispose_ or OnFinalize_, before the base class, and
      // the finally makes sure the base is disposed even if that step throws.
      if (disposing)
      {
        try
        {
          OnDispose_();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        try
        {
          OnFinalize_();
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }
  }
}
