
/*
 * Creates shared fonts, cursors, the application icon and marker bitmaps on first use and keeps
 * them in static fields, so later reads return the same instance. Fonts derive from the system
 * message-box and default fonts. Named cursors come from ResourceLoader, and the directional arrow
 * cursors are drawn at run time by CreateArrowCursor_. Marker bitmaps are drawn by DrawHelper and
 * cached in sorted dictionaries keyed by MarkerInfo_t. Configuration matters only if it is set
 * before ApplicationIcon is first read, because the icon is then cached.
 */
using GuiClr.Res;

using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GuiClr.Base.Helpers {
  public partial class ResourceCache {
    #region Nested types
    /// <summary>
    /// Chooses the icon name that ApplicationIcon loads. VirtualMatrix has no case there, so it
    /// gets the generic icon.
    /// </summary>
    public enum Configuration_t {
      Client,
      Player,
      AdminPanel,
      CameraInstaller,
      VirtualMatrix
    }
    #endregion

    /// <summary>
    /// SystemFonts builds a new Font on each read, so caching the first one gives every caller one
    /// shared instance. System font changes made later are not picked up.
    /// </summary>
    public static Font DialogFont {
      get {
        if (ms_pDialogFont == null) {
          ms_pDialogFont = SystemFonts.MessageBoxFont;
        }
        return ms_pDialogFont;
      }
    }

    public static Font BoldDialogFont {
      get {
        if (ms_pBoldDialogFont == null) {
          ms_pBoldDialogFont = new Font(SystemFonts.MessageBoxFont, FontStyle.Bold);
        }
        return ms_pBoldDialogFont;
      }
    }

    public static Font LargeBoldDialogFont {
      get {
        if (ms_pLargeBoldDialogFont == null) {
          // Takes only the family from the message-box font. The size 9 is in points, so it does
          // not follow the system font size.
          ms_pLargeBoldDialogFont = new Font(SystemFonts.MessageBoxFont.FontFamily, 9, FontStyle.Bold);
        }
        return ms_pLargeBoldDialogFont;
      }
    }

    public static Font SmallDialogFont {
      get {
        if (ms_pSmallDialogFont == null) {
          ms_pSmallDialogFont = new Font(SystemFonts.MessageBoxFont.FontFamily, 7);
        }
        return ms_pSmallDialogFont;
      }
    }

    public static Font SmallBoldDialogFont {
      get {
        if (ms_pSmallBoldDialogFont == null) {
          ms_pSmallBoldDialogFont = new Font(SystemFonts.MessageBoxFont.FontFamily, 7, FontStyle.Bold);
        }
        return ms_pSmallBoldDialogFont;
      }
    }

    public static Font DefaultFont {
      get {
        if (ms_pDefaultFont == null) {
          ms_pDefaultFont = SystemFonts.DefaultFont;
        }
        return ms_pDefaultFont;
      }
    }

    public static Font BoldDefaultFont {
      get {
        if (ms_pBoldDefaultFont == null) {
          ms_pBoldDefaultFont = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
        }
        return ms_pBoldDefaultFont;
      }
    }

    public static FontFamily AlternateFontFamily {
      get {
        if (ms_pAlternateFontFamily == null) {
          // The FontFamily constructor throws if Arial is not installed, and the catch then falls
          // back to the message-box family.
          try {
            ms_pAlternateFontFamily = new FontFamily("Arial");
            // Both regular and bold must exist because ChildPanelFont asks this family for bold. A
            // family that lacks either one falls back as well.
            if (!ms_pAlternateFontFamily.IsStyleAvailable(FontStyle.Regular) || !ms_pAlternateFontFamily.IsStyleAvailable(FontStyle.Bold)) {
              ms_pAlternateFontFamily = SystemFonts.MessageBoxFont.FontFamily;
            }
          }
          catch (System.Exception) {
            ms_pAlternateFontFamily = SystemFonts.MessageBoxFont.FontFamily;
          }
        }
        return ms_pAlternateFontFamily;
      }
    }

    public static Font MonospaceFont {
      get {
        if (ms_pMonospaceFont == null) {
          ms_pMonospaceFont = new Font(FontFamily.GenericMonospace, 9);
        }
        return ms_pMonospaceFont;
      }
    }

    public static Font ChildPanelFont {
      get {
        if (ms_pChildPanelFont == null) {
          // Reading AlternateFontFamily here runs the Arial check first if it has not run yet.
          ms_pChildPanelFont = new Font(AlternateFontFamily, 12, FontStyle.Bold);
        }
        return ms_pChildPanelFont;
      }
    }

    /// <summary>
    /// Draws through DrawHelper only on the first request for a given key; later requests get the
    /// same bitmap, so a caller that disposes it breaks all the others. With a null image the
    /// shared ms_pMarkerDict is used, with no text in the key.
    /// </summary>
    public static Bitmap MarkerBitmap(int width, int height, ref Color colour, Bitmap image) {
      MarkerInfo_t markerInfo = new MarkerInfo_t();
      markerInfo.width = width;
      markerInfo.height = height;
      markerInfo.colour = colour;

      // MarkerInfo_t is the key of a SortedDictionary, so its ordering decides which requests
      // share a bitmap. The source image is not part of the key, so each source image has its own
      // dictionary.
      SortedDictionary<MarkerInfo_t, Bitmap> markerDict = ms_pMarkerDict;
      // On failure TryGetValue sets markerDict to null, so a new dictionary must be created and
      // registered before use. For a null image, the default ms_pMarkerDict stays in place.
      if (image != null && !ms_pImageMarkerDicts.TryGetValue(image, out markerDict)) {
        markerDict = new SortedDictionary<MarkerInfo_t, Bitmap>();
        ms_pImageMarkerDicts.Add(image, markerDict);
      }
      if (markerDict.ContainsKey(markerInfo)) {
        return markerDict[markerInfo];
      }
      Bitmap bitmap = DrawHelper.CreateMarkerBitmap(width, height, ref colour, image);

      markerDict.Add(markerInfo, bitmap);

      return bitmap;
    }

    /// <summary>
    /// Works like the image overload, but the text is also set in the key. Whether two texts share
    /// a bitmap depends on how MarkerInfo_t orders them.
    /// </summary>
    public static Bitmap MarkerBitmap(int width, int height, ref Color colour, string markerText) {
      MarkerInfo_t markerInfo = new MarkerInfo_t();
      markerInfo.width = width;
      markerInfo.height = height;
      markerInfo.colour = colour;
      markerInfo.text = markerText;

      if (ms_pMarkerDict.ContainsKey(markerInfo)) {
        return ms_pMarkerDict[markerInfo];
      }
      Bitmap bitmap = DrawHelper.CreateMarkerBitmap(width, height, ref colour, markerText);

      ms_pMarkerDict.Add(markerInfo, bitmap);

      return bitmap;
    }

    /// <summary>
    /// The icon name is resolved from ms_configuration once. A later change to Configuration leaves
    /// the cached icon as it is.
    /// </summary>
    public static Icon ApplicationIcon {
      get {
        if (ms_pApplicationIcon == null) {
          switch (ms_configuration) {
            case Configuration_t.Client:
              ms_pApplicationIcon = ResourceLoader.GetCustomizableIcon("AppClient");
              break;
            case Configuration_t.Player:
              ms_pApplicationIcon = ResourceLoader.GetCustomizableIcon("AppPlayer");
              break;
            case Configuration_t.AdminPanel:
              ms_pApplicationIcon = ResourceLoader.GetCustomizableIcon("AppAdminPanel");
              break;
            case Configuration_t.CameraInstaller:
              ms_pApplicationIcon = ResourceLoader.GetCustomizableIcon("AppCameraInstaller");
              break;
          }

          // Handles VirtualMatrix, which has no case above, and any customizable icon that comes
          // back null.
          if (ms_pApplicationIcon == null) {
            ms_pApplicationIcon = ResourceLoader.GetCustomizableIcon("App");
          }
        }
        return ms_pApplicationIcon;
      }
    }

    /// <summary>
    /// Each named cursor is loaded once by resource name. A null result is not kept, so the next
    /// read asks the loader again.
    /// </summary>
    public static Cursor HandCursor {
      get {
        if (ms_pHandCursor == null) {
          ms_pHandCursor = ResourceLoader.GetCursor("ImagePanCursor");
        }

        return ms_pHandCursor;
      }
    }

    public static Cursor HandGripCursor {
      get {
        if (ms_pHandGripCursor == null) {
          ms_pHandGripCursor = ResourceLoader.GetCursor("ImagePanGrabCursor");
        }

        return ms_pHandGripCursor;
      }
    }

    public static Cursor ZoomInCursor {
      get {
        if (ms_pZoomInCursor == null) {
          ms_pZoomInCursor = ResourceLoader.GetCursor("ImageZoomInCursor");
        }

        return ms_pZoomInCursor;
      }
    }

    public static Cursor ZoomOutCursor {
      get {
        if (ms_pZoomOutCursor == null) {
          ms_pZoomOutCursor = ResourceLoader.GetCursor("ImageZoomOutCursor");
        }

        return ms_pZoomOutCursor;
      }
    }

    public static Cursor RotationCursor {
      get {
        if (ms_pRotationCursor == null) {
          ms_pRotationCursor = ResourceLoader.GetCursor("RotationCursor");
        }

        return ms_pRotationCursor;
      }
    }

    public static Cursor TargetCursor {
      get {
        if (ms_pTargetCursor == null) {
          ms_pTargetCursor = ResourceLoader.GetCursor("ImageTargetCursor");
        }

        return ms_pTargetCursor;
      }
    }

    public static Cursor PointerRemoveCursor {
      get {
        if (ms_pPointerRemoveCursor == null) {
          ms_pPointerRemoveCursor = ResourceLoader.GetCursor("PointerPolygonRemovePoint");
        }

        return ms_pPointerRemoveCursor;
      }
    }

    #region Nested cursors
    /// <summary>
    /// Angles run 0 top, 45 top-right, 90 right, 135 bottom-right, 180 bottom, 225 bottom-left, 270
    /// left and 315 top-left. This set has a 1-pixel outline and hot spot 16,16, giving a 32x32
    /// bitmap with the tip at its centre.
    /// </summary>
    public static Cursor TopLeftCursor {
      get {
        if (m_pTopLeftCursor == null) {
          m_pTopLeftCursor = CreateArrowCursor_(16, 315, 1, 16, 16, 0, 0);
        }
        return m_pTopLeftCursor;
      }
    }

    public static Cursor TopCursor {
      get {
        if (m_pTopCursor == null) {
          m_pTopCursor = CreateArrowCursor_(16, 0, 1, 16, 16, 0, 0);
        }
        return m_pTopCursor;
      }
    }

    public static Cursor TopRightCursor {
      get {
        if (m_pTopRightCursor == null) {
          m_pTopRightCursor = CreateArrowCursor_(16, 45, 1, 16, 16, 0, 0);
        }
        return m_pTopRightCursor;
      }
    }

    public static Cursor LeftCursor {
      get {
        if (m_pLeftCursor == null) {
          m_pLeftCursor = CreateArrowCursor_(16, 270, 1, 16, 16, 0, 0);
        }
        return m_pLeftCursor;
      }
    }

    public static Cursor RightCursor {
      get {
        if (m_pRightCursor == null) {
          m_pRightCursor = CreateArrowCursor_(16, 90, 1, 16, 16, 0, 0);
        }
        return m_pRightCursor;
      }
    }

    public static Cursor BottomLeftCursor {
      get {
        if (m_pBottomLeftCursor == null) {
          m_pBottomLeftCursor = CreateArrowCursor_(16, 225, 1, 16, 16, 0, 0);
        }
        return m_pBottomLeftCursor;
      }
    }

    public static Cursor BottomCursor {
      get {
        if (m_pBottomCursor == null) {
          m_pBottomCursor = CreateArrowCursor_(16, 180, 1, 16, 16, 0, 0);
        }
        return m_pBottomCursor;
      }
    }

    public static Cursor BottomRightCursor {
      get {
        if (m_pBottomRightCursor == null) {
          m_pBottomRightCursor = CreateArrowCursor_(16, 135, 1, 16, 16, 0, 0);
        }
        return m_pBottomRightCursor;
      }
    }

    /// <summary>
    /// The second set has a 2-pixel outline and moves the tip 6 pixels toward the arrow's
    /// direction, so the hot spot lies behind the tip on the shaft. Here the bitmap is 42x42, its
    /// centre is at 21,21 and the tip is at 15,15.
    /// </summary>
    public static Cursor TopLeftCursor2 {
      get {
        if (m_pTopLeftCursor2 == null) {
          m_pTopLeftCursor2 = CreateArrowCursor_(16, 315, 2, 21, 21, -6, -6);
        }
        return m_pTopLeftCursor2;
      }
    }

    public static Cursor TopCursor2 {
      get {
        if (m_pTopCursor2 == null) {
          m_pTopCursor2 = CreateArrowCursor_(16, 0, 2, 16, 21, 0, -6);
        }
        return m_pTopCursor2;
      }
    }

    public static Cursor TopRightCursor2 {
      get {
        if (m_pTopRightCursor2 == null) {
          m_pTopRightCursor2 = CreateArrowCursor_(16, 45, 2, 11, 21, 5, -6);
        }
        return m_pTopRightCursor2;
      }
    }

    public static Cursor LeftCursor2 {
      get {
        if (m_pLeftCursor2 == null) {
          m_pLeftCursor2 = CreateArrowCursor_(16, 270, 2, 21, 16, -6, 0);
        }
        return m_pLeftCursor2;
      }
    }

    /// <summary>
    /// Each bitmap is trimmed on the side away from the shaft. Hot spot 11,16 gives a 22x32 bitmap
    /// with the tip at x 17, and the 16-pixel arrow's shaft runs back to x 1.
    /// </summary>
    public static Cursor RightCursor2 {
      get {
        if (m_pRightCursor2 == null) {
          m_pRightCursor2 = CreateArrowCursor_(16, 90, 2, 11, 16, 6, 0);
        }
        return m_pRightCursor2;
      }
    }

    public static Cursor BottomLeftCursor2 {
      get {
        if (m_pBottomLeftCursor2 == null) {
          m_pBottomLeftCursor2 = CreateArrowCursor_(16, 225, 2, 21, 11, -6, 6);
        }
        return m_pBottomLeftCursor2;
      }
    }

    public static Cursor BottomCursor2 {
      get {
        if (m_pBottomCursor2 == null) {
          m_pBottomCursor2 = CreateArrowCursor_(16, 180, 2, 16, 11, 0, 6);
        }
        return m_pBottomCursor2;
      }
    }

    public static Cursor BottomRightCursor2 {
      get {
        if (m_pBottomRightCursor2 == null) {
          m_pBottomRightCursor2 = CreateArrowCursor_(16, 135, 2, 11, 11, 6, 6);
        }
        return m_pBottomRightCursor2;
      }
    }

    /// <summary>
    /// The third set has a 3-pixel outline and shifts the tip 3 pixels on diagonals and 5 on
    /// straight directions. TopCursor3 is 32x48 with the tip at 16,19, 5 pixels above the hot spot.
    /// </summary>
    public static Cursor TopLeftCursor3 {
      get {
        if (m_pTopLeftCursor3 == null) {
          m_pTopLeftCursor3 = CreateArrowCursor_(16, 315, 3, 22, 22, -3, -3);
        }
        return m_pTopLeftCursor3;
      }
    }

    public static Cursor TopCursor3 {
      get {
        if (m_pTopCursor3 == null) {
          m_pTopCursor3 = CreateArrowCursor_(16, 0, 3, 16, 24, 0, -5);
        }
        return m_pTopCursor3;
      }
    }

    public static Cursor TopRightCursor3 {
      get {
        if (m_pTopRightCursor3 == null) {
          m_pTopRightCursor3 = CreateArrowCursor_(16, 45, 3, 10, 22, 3, -3);
        }
        return m_pTopRightCursor3;
      }
    }

    public static Cursor LeftCursor3 {
      get {
        if (m_pLeftCursor3 == null) {
          m_pLeftCursor3 = CreateArrowCursor_(16, 270, 3, 24, 16, -5, 0);
        }
        return m_pLeftCursor3;
      }
    }

    public static Cursor RightCursor3 {
      get {
        if (m_pRightCursor3 == null) {
          m_pRightCursor3 = CreateArrowCursor_(16, 90, 3, 8, 16, 5, 0);
        }
        return m_pRightCursor3;
      }
    }

    public static Cursor BottomLeftCursor3 {
      get {
        if (m_pBottomLeftCursor3 == null) {
          m_pBottomLeftCursor3 = CreateArrowCursor_(16, 225, 3, 22, 10, -3, 3);
        }
        return m_pBottomLeftCursor3;
      }
    }

    public static Cursor BottomCursor3 {
      get {
        if (m_pBottomCursor3 == null) {
          m_pBottomCursor3 = CreateArrowCursor_(16, 180, 3, 16, 8, 0, 5);
        }
        return m_pBottomCursor3;
      }
    }

    public static Cursor BottomRightCursor3 {
      get {
        if (m_pBottomRightCursor3 == null) {
          m_pBottomRightCursor3 = CreateArrowCursor_(16, 135, 3, 10, 10, 3, 3);
        }
        return m_pBottomRightCursor3;
      }
    }
    #endregion

    /// <summary>
    /// For non-negative input this rounds to the nearest multiple of 5: 47 gives 49 / 5 * 5 = 45,
    /// and 48 gives 50. Integer division truncates toward zero, so -4 gives 0 and -8 gives -5. Each
    /// rounded angle is drawn once and reused. Nothing is reduced modulo 360, so 0 and 360 are
    /// separate entries.
    /// </summary>
    public static Cursor GetArrowCursor(int rotation) {
      rotation = (rotation + 2) / 5 * 5;
      Cursor cursor = null;
      if (ms_arrowCursors.TryGetValue(rotation, out cursor)) {
        return cursor;
      }
      else {
        // Hot spot 8,8 gives a 16x16 bitmap with the tip at its centre.
        cursor = CreateArrowCursor_(16, rotation, 1, 8, 8, 0, 0);
        ms_arrowCursors[rotation] = cursor;
        return cursor;
      }
    }

    /// <summary>
    /// ApplicationIcon reads this only the first time it is read itself.
    /// </summary>
    public static Configuration_t Configuration {
      get { return ms_configuration; }
      set { ms_configuration = value; }
    }

    /// <summary>
    /// Draws an arrow of the given length pointing at angle (degrees clockwise from up), with its
    /// tip on the hot spot moved by the offset, outlined style pixels wide, on a cursor twice the
    /// hot spot in size (an icon's hot spot is its centre).
    /// </summary>
    private static Cursor CreateArrowCursor_(int size, int angle, int style, int hotX, int hotY, int offsetX, int offsetY) {
      // The bitmap is twice the hot spot on each axis; for example, hot spot 11,21 gives 22x42.
      // Both objects are disposed after GetHicon has produced the handle.
      using (Bitmap bitmap = new Bitmap(hotX * 2, hotY * 2))
      using (Graphics graphics = Graphics.FromImage(bitmap)) {
        // Leaves every pixel outside the arrow with zero alpha.
        graphics.Clear(Color.Transparent);
        graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
        // GDI+ applies the later RotateTransform to points first. The arrow therefore turns about
        // its tip at the origin and is then moved to the hot spot plus the offset. Swapping the
        // two calls would rotate it about the bitmap's corner instead.
        graphics.TranslateTransform(hotX + offsetX, hotY + offsetY);
        graphics.RotateTransform(angle);
        // Pointing up with the tip at the origin: a head of half the length over a shaft.
        float half = size / 2f;
        PointF[] arrow = {
          new PointF(0, 0), new PointF(half * 0.8f, half), new PointF(half * 0.25f, half),
          new PointF(half * 0.25f, size), new PointF(-half * 0.25f, size), new PointF(-half * 0.25f, half),
          new PointF(-half * 0.8f, half)
        };
        // The outline is drawn after the fill, so the white border, style pixels wide, sits over
        // the black body.
        graphics.FillPolygon(Brushes.Black, arrow);
        using (Pen pen = new Pen(Color.White, style)) {
          graphics.DrawPolygon(pen, arrow);
        }
        return new Cursor(bitmap.GetHicon());
      }
    }

    #region Private fields
    private static Configuration_t ms_configuration = Configuration_t.Client;

    /// <summary>
    /// Keyed by the angle after GetArrowCursor has rounded it to a multiple of 5.
    /// </summary>
    private static readonly Dictionary<int, Cursor> ms_arrowCursors = new Dictionary<int, Cursor>();

    #region Fonts
    private static Font ms_pDialogFont;

    private static Font ms_pBoldDialogFont;

    private static Font ms_pLargeBoldDialogFont;

    private static Font ms_pSmallDialogFont;

    private static Font ms_pDefaultFont;

    private static Font ms_pBoldDefaultFont;

    private static FontFamily ms_pAlternateFontFamily;

    private static Font ms_pSmallBoldDialogFont;

    private static Font ms_pMonospaceFont;

    private static Font ms_pChildPanelFont;
    #endregion

    private static Icon ms_pApplicationIcon;

    #region Cursors
    private static Cursor ms_pPtzDeadZoneCursor;

    private static Cursor ms_pHandCursor;

    private static Cursor ms_pHandGripCursor;

    private static Cursor ms_pZoomInCursor;

    private static Cursor ms_pZoomOutCursor;

    private static Cursor ms_pRotationCursor;

    private static Cursor ms_pTargetCursor;

    private static Cursor ms_pPointerRemoveCursor;

    private static Cursor m_pTopLeftCursor;

    private static Cursor m_pTopCursor;

    private static Cursor m_pTopRightCursor;

    private static Cursor m_pLeftCursor;

    private static Cursor m_pRightCursor;

    private static Cursor m_pBottomLeftCursor;

    private static Cursor m_pBottomCursor;

    private static Cursor m_pBottomRightCursor;

    private static Cursor m_pTopLeftCursor2;

    private static Cursor m_pTopCursor2;

    private static Cursor m_pTopRightCursor2;

    private static Cursor m_pLeftCursor2;

    private static Cursor m_pRightCursor2;

    private static Cursor m_pBottomLeftCursor2;

    private static Cursor m_pBottomCursor2;

    private static Cursor m_pBottomRightCursor2;

    private static Cursor m_pTopLeftCursor3;

    private static Cursor m_pTopCursor3;

    private static Cursor m_pTopRightCursor3;

    private static Cursor m_pLeftCursor3;

    private static Cursor m_pRightCursor3;

    private static Cursor m_pBottomLeftCursor3;

    private static Cursor m_pBottomCursor3;

    private static Cursor m_pBottomRightCursor3;
    #endregion

    /// <summary>
    /// Shared by the text overload of MarkerBitmap and by the image overload when it is called with
    /// a null image.
    /// </summary>
    private static SortedDictionary<MarkerInfo_t, Bitmap> ms_pMarkerDict = new SortedDictionary<MarkerInfo_t, Bitmap>();

    /// <summary>
    /// Holds one marker dictionary per source Bitmap object. Entries are never removed in this
    /// class.
    /// </summary>
    private static readonly Dictionary<Bitmap, SortedDictionary<MarkerInfo_t, Bitmap>> ms_pImageMarkerDicts = new Dictionary<Bitmap, SortedDictionary<MarkerInfo_t, Bitmap>>();
    #endregion

    #region Standard object
    /// <summary>
    /// An explicit static constructor, even an empty one, makes the static field initializers run
    /// at the class's first use rather than at an earlier time the runtime may choose.
    /// </summary>
    static ResourceCache() {
    }

    /// <summary>
    /// Being private, it stops code outside the class from creating an instance; everything is
    /// reached through static members.
    /// </summary>
    private ResourceCache() {
    }
    #endregion
  }
}
