/*
 * Lays out a single-line map label as WPF glyph runs and keeps them until a property changes. The
 * constructor picks a bold Segoe UI glyph typeface, falls back to bold Arial, and checks whether
 * every character of the text has a glyph in it. Each setter clears the valid flag, so a caller
 * checks IsCacheValid and calls CreateCache. CreateCache rebuilds five runs: four copies shifted
 * one unit down, up, left and right for an outline, then the unshifted run last. Text too wide for
 * MaxWidth is cut short and ended with three periods.
 */
using GuiClr;
using GuiClr.Res;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media;
using static Module1;

namespace @GuiClr.Maps
{
  public unsafe class MapLabelCache : IDisposable
  {
    private System.Windows.Point m_pRenderingLocation;
    private string m_pText;
    private double m_pFontSize;
    private double m_pMaxWidth;
    /// <summary>
    /// False after construction and after any setter; only CreateCache sets it to true.
    /// </summary>
    private bool m_pIsCacheValid;
    /// <summary>
    /// True when every character of m_pText maps to a glyph in the chosen typeface, and also for
    /// empty text; it is recomputed only when the text changes.
    /// </summary>
    private bool m_pHasFontGlyph;
    /// <summary>
    /// Rebuilt in place by CreateCache; the GlyphFonts getter hands out this same list, so its
    /// contents change on every rebuild.
    /// </summary>
    private List<GlyphRun> m_pOrderedGlyphRuns;
    private GlyphTypeface m_pGlyphTypeFace;
    private static Typeface? ms_typeFace;

    public MapLabelCache(double fontSize, double maxFontWidth, string label)
    {
      this.m_pFontSize = fontSize;
      this.m_pMaxWidth = maxFontWidth;
      this.m_pText = label;
      this.m_pOrderedGlyphRuns = new List<GlyphRun>();
      // Segoe UI is tried first, and a missing glyph typeface is signalled with
      // InvalidOperationException so the catch block can retry with Arial; if Arial is missing
      // too, the exception thrown there leaves the constructor.
      try
      {
        FontStyle style = FontStyles.Normal;
        FontWeight weight = FontWeights.Bold;
        FontStretch stretch = FontStretches.Normal;
        FontFamily fontFamily = new FontFamily("Segoe UI");
        Typeface? typeFace = new Typeface(fontFamily, style, weight, stretch);
        if (typeFace.TryGetGlyphTypeface(out m_pGlyphTypeFace) == false) {
          throw new InvalidOperationException("Segoe UI GlyphTypeFace not found!");
        }
      }
      catch(InvalidOperationException)
      {
        FontStyle style = FontStyles.Normal;
        FontWeight weight = FontWeights.Bold;
        FontStretch stretch = FontStretches.Normal;
        FontFamily fontFamily = new FontFamily("Arial");
        Typeface? typeFace = new Typeface(fontFamily, style, weight, stretch);
        if (typeFace.TryGetGlyphTypeface(out m_pGlyphTypeFace) == false) {
          throw new InvalidOperationException("Arial GlyphTypeFace not found!");
        }
      }
      m_pIsCacheValid = false;
      // Needs m_pGlyphTypeFace, so it must come after the font selection above.
      RefreshHasFontGlyph_();
    }
    
    private void OnDispose_()
    {
    }

    public bool IsCacheValid
    {
      get
      {
        return m_pIsCacheValid;
      }
    }

    public bool HasFontGlyph
    {
      get
      {
        return m_pHasFontGlyph;
      }
    }

    public string Text
    {
      get
      {
        return m_pText;
      }
      set
      {
        m_pText = value;
        m_pIsCacheValid = false;
        // Only a text change can alter glyph coverage, so the FontSize and MaxWidth setters leave
        // HasFontGlyph as it is.
        RefreshHasFontGlyph_();
      }
    }

    public double FontSize
    {
      get
      {
        return m_pFontSize;
      }
      set
      {
        m_pFontSize = value;
        m_pIsCacheValid = false;
      }
    }

    public double MaxWidth
    {
      get
      {
        return m_pMaxWidth;
      }
      set
      {
        m_pMaxWidth = value;
        m_pIsCacheValid = false;
      }
    }

    public System.Windows.Point RenderingLocation
    {
      get
      {
        return m_pRenderingLocation;
      }
      set
      {
        m_pRenderingLocation = value;
        m_pIsCacheValid = false;
      }
    }

    public List<GlyphRun> GlyphFonts
    {
      get
      {
        return m_pOrderedGlyphRuns;
      }
    }

    /// <summary>
    /// The order matters to callers: runs 1 to 4 are the outline offsets (y+1, y-1, x-1, x+1) and
    /// run 5 is the label at RenderingLocation itself, to be drawn over them.
    /// </summary>
    public void CreateCache()
    {
      m_pOrderedGlyphRuns.Clear();
      System.Windows.Point startingPosition = new System.Windows.Point((m_pRenderingLocation.X), (m_pRenderingLocation.Y + 1.0));
      m_pOrderedGlyphRuns.Add(ConvertLabelToGlyphRun_(startingPosition));
      startingPosition = new System.Windows.Point((m_pRenderingLocation.X), (m_pRenderingLocation.Y - 1.0));
      m_pOrderedGlyphRuns.Add(ConvertLabelToGlyphRun_(startingPosition));
      startingPosition = new System.Windows.Point((m_pRenderingLocation.X - 1.0), (m_pRenderingLocation.Y));
      m_pOrderedGlyphRuns.Add(ConvertLabelToGlyphRun_(startingPosition));
      startingPosition = new System.Windows.Point((m_pRenderingLocation.X + 1.0), (m_pRenderingLocation.Y));
      m_pOrderedGlyphRuns.Add(ConvertLabelToGlyphRun_(startingPosition));
      m_pOrderedGlyphRuns.Add(ConvertLabelToGlyphRun_(m_pRenderingLocation));
      m_pIsCacheValid = true;
    }
    
    /// <summary>
    /// Glyph advance widths are in em units, so each is multiplied by the font size; at size 12,
    /// for example, a glyph of width 0.6 advances 7.2. Characters are taken in order until the
    /// running total reaches MaxWidth.
    /// </summary>
    private GlyphRun ConvertLabelToGlyphRun_(System.Windows.Point location)
    {
      int textLength = m_pText.Length;
      List<ushort> glyphIndices = new List<ushort>();
      List<double> advanceWidths = new List<double>();
      double totalWidth = 0.0;
      int i = 0;
      while (i < textLength)
      {
        char c = m_pText[i];
        int mappedGlyph = 0;
        try
        {
          mappedGlyph = m_pGlyphTypeFace.CharacterToGlyphMap[c];
        }
        catch(KeyNotFoundException)
        {
          mappedGlyph = 0;
        }
        ushort glyphIndex = (ushort)mappedGlyph;
        double advanceWidth = m_pGlyphTypeFace.AdvanceWidths[glyphIndex] * m_pFontSize;
        totalWidth = advanceWidth + totalWidth;
        // The character that reaches MaxWidth is not added, but its width stays in totalWidth,
        // which later drives centring; the three periods appended below are not added to
        // totalWidth.
        if (totalWidth >= m_pMaxWidth)
        {
          break;
        }
        glyphIndices.Add(glyphIndex);
        advanceWidths.Add(advanceWidth);
        i = i + 1;
      }
      // True only when the loop broke early, meaning the text was cut.
      if (i < textLength)
      {
        ushort dot = m_pGlyphTypeFace.CharacterToGlyphMap['.'];
        // Advance width for a period
        double dotAdvanceWidth = (m_pGlyphTypeFace.AdvanceWidths[dot] * m_pFontSize);
        // Draw periods for remaining label characters
        uint loopCount = 3;
        do
        {
          glyphIndices.Add(dot);
          advanceWidths.Add(dotAdvanceWidth);
          loopCount = loopCount - 1;
        }
        while (loopCount > 0);
      }
      if (glyphIndices.Count == 0)
      {
        // An empty label still yields a run, holding a single blank glyph of zero width.
        glyphIndices.Add(m_pGlyphTypeFace.CharacterToGlyphMap[' ']);
        advanceWidths.Add(0.0);
      }
      // Centres the run on location.X by moving left half the measured width, and puts the
      // baseline 15 units below location.Y; a totalWidth of 60 at x 200 starts the run at x 170.
      System.Windows.Point actualLocation = new System.Windows.Point((location.X - totalWidth * 0.5), (location.Y + 15.0));
      return new GlyphRun(m_pGlyphTypeFace, 0, false, m_pFontSize, glyphIndices, actualLocation, advanceWidths, null, null, null, null, null, null);
    }
    
    /// <summary>
    /// Stops at the first character without a glyph; empty text leaves the flag true.
    /// </summary>
    private void RefreshHasFontGlyph_()
    {
      int textLength = m_pText.Length;
      m_pHasFontGlyph = true;
      {
        int i = 0;
        while (i < textLength)
        {
          char character = m_pText[i];
          try
          {
            ushort glyphIndex = m_pGlyphTypeFace.CharacterToGlyphMap[character];
          }
          catch(KeyNotFoundException)
          {
            m_pHasFontGlyph = false;
            break;
          }
          i = i + 1;
        }
      }
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        OnDispose_();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    static MapLabelCache()
    {
    }
  }
}
