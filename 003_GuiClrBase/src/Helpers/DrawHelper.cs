/*
 * Supplies shared drawing resources and shape builders for custom WinForms controls. The static
 * constructor builds a fixed set of pens, brushes and gradient colours from SystemColors once, and
 * GetControlPen and GetControlBrush hand those shared instances out by enum value. The path
 * builders (bitmap outline, rounded rectangle, speech bubble, arrow) each return a new
 * GraphicsPath, and CreateBubble falls back to CreateRoundedRectangle when its tail cannot fit.
 * The bitmap producers either recolour an image pixel by pixel or paint overlay borders and marker
 * shapes into new bitmaps, with CreateOverlayBitmap building on CreateOverlayBorder. DrawButton,
 * DrawSolidBorder and DrawOutlineLabel paint straight onto a Graphics supplied by the caller.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Windows.Forms;
using GuiClr.Base.Controls;

namespace GuiClr.Base.Helpers
{
    public class DrawHelper
    {
        /// <summary>
        /// Selects which shared pen GetControlPen returns.
        /// </summary>
        public enum PenType_t
        {
            outlineNormal = 0,
            outlineHot = 1,
            group = 2
        }
        /// <summary>
        /// The pens and brushes below are created once in the static constructor and shared by
        /// every caller, so disposing one would break all later drawing that uses it.
        /// </summary>
        private static Pen m_pOutlinePen;

        private static Pen m_pOutlineHotPen;

        private static Pen m_pGroupPen;

        /// <summary>
        /// Selects which shared brush GetControlBrush returns. The last three values map to the
        /// ms_-prefixed brushes rather than the m_ ones.
        /// </summary>
        public enum BrushType_t
        {
            symbolNormal = 0,
            symbolHot = 1,
            backgroundHot = 2,
            backgroundPressed = 3,
            backgroundPressedIn = 4,
            group = 5,
            live = 6,
            playback = 7,
            selection = 8
        }

        private static Brush m_pSymbolBrush;

        private static Brush m_pSymbolHotBrush;

        private static Brush m_pBackgroundHotBrush;

        private static Brush m_pBackgroundPressedBrush;

        private static Brush m_pBackgroundPressedInBrush;

        private static Brush m_pGroupBrush;

        /// <summary>
        /// Chooses the gradient colours and outline pen that DrawButton uses. normal keeps the
        /// defaults, and each other value overrides them.
        /// </summary>
        public enum ButtonState_t
        {
            normal = 0,
            hot = 1,
            pressed = 2,
            disabled = 3
        }

        /// <summary>
        /// Endpoints of the vertical gradients DrawButton fills with, one light/dark pair per
        /// state. They are computed once at type initialisation, so later changes to the system
        /// colours are not picked up.
        /// </summary>
        private static Color m_backgroundLightColour;

        private static Color m_backgroundDarkColour;

        private static Color m_backgroundHotLightColour;

        private static Color m_backgroundHotDarkColour;

        private static Color m_backgroundPressedLightColour;

        private static Color m_backgroundPressedDarkColour;

        private static Brush ms_pLiveBrush;

        private static Brush ms_pPlaybackBrush;

        private static Brush ms_pSelectionBrush;

        /// <summary>
        /// Outline pens and fill brushes for CreateOverlayBorder, one of each per border state.
        /// </summary>
        private static Pen ms_pOverlayPen;

        private static Pen ms_pOverlayPenHot;

        private static Pen ms_pOverlayPenPressed;

        private static Brush ms_pOverlayBrush;

        private static Brush ms_pOverlayBrushHot;

        private static Brush ms_pOverlayBrushPressed;

        /// <summary>
        /// Runs once before the class is first used. Outline, symbol and hot-background resources
        /// reuse the ControlText RGB with different alpha values (for example 75 for the normal
        /// outline and 150 for the hot one), so they track the system text colour but show through
        /// to what lies beneath.
        /// </summary>
        static DrawHelper()
        {
            DrawHelper.m_pOutlinePen = new Pen(Color.FromArgb(75, SystemColors.ControlText.R, SystemColors.ControlText.G, SystemColors.ControlText.B));
            DrawHelper.m_pOutlineHotPen = new Pen(Color.FromArgb(150, SystemColors.ControlText.R, SystemColors.ControlText.G, SystemColors.ControlText.B));
            DrawHelper.m_pGroupPen = new Pen(Color.FromArgb(150, SystemColors.ControlText.R, SystemColors.ControlText.G, SystemColors.ControlText.B));
            DrawHelper.m_pSymbolBrush = new SolidBrush(Color.FromArgb(150, SystemColors.ControlText.R, SystemColors.ControlText.G, SystemColors.ControlText.B));
            DrawHelper.m_pSymbolHotBrush = new SolidBrush(SystemColors.ControlText);
            DrawHelper.m_pBackgroundHotBrush = new SolidBrush(Color.FromArgb(50, SystemColors.ControlText.R, SystemColors.ControlText.G, SystemColors.ControlText.B));
            DrawHelper.m_pBackgroundPressedInBrush = new SolidBrush(Color.FromArgb(35, SystemColors.ControlText.R, SystemColors.ControlText.G, SystemColors.ControlText.B));
            DrawHelper.m_pBackgroundPressedBrush = new SolidBrush(Color.FromArgb(200, SystemColors.ControlLight.R, SystemColors.ControlLight.G, SystemColors.ControlLight.B));
            DrawHelper.m_pGroupBrush = new SolidBrush(Color.FromArgb(17, 0, 0, 0));
            // The colour is copied to a local because AdjustColour takes its argument by ref.
            Color lightBase = SystemColors.ButtonFace;
            // The light and dark gradient bases come from ButtonFace, passed to
            // ColourHelper.AdjustColour with factors 1.75 and 0.6.
            DrawHelper.m_backgroundLightColour = ColourHelper.AdjustColour(ref lightBase, 1.75);
            Color darkBase = SystemColors.ButtonFace;
            DrawHelper.m_backgroundDarkColour = ColourHelper.AdjustColour(ref darkBase, 0.6f);
            Color lightHighlight = SystemColors.Highlight;
            // The hot colours mix the already computed light and dark colours with Highlight at
            // factor 0.2. The pressed colours then adjust the hot ones by 0.85, so these
            // assignments must stay in this order.
            DrawHelper.m_backgroundHotLightColour = ColourHelper.MixColours(ref DrawHelper.m_backgroundLightColour, ref lightHighlight, 0.2f);
            Color darkHighlight = SystemColors.Highlight;
            DrawHelper.m_backgroundHotDarkColour = ColourHelper.MixColours(ref DrawHelper.m_backgroundDarkColour, ref darkHighlight, 0.2f);
            DrawHelper.m_backgroundPressedLightColour = ColourHelper.AdjustColour(ref DrawHelper.m_backgroundHotLightColour, 0.85);
            DrawHelper.m_backgroundPressedDarkColour = ColourHelper.AdjustColour(ref DrawHelper.m_backgroundHotDarkColour, 0.85);
            DrawHelper.ms_pOverlayPen = new Pen(Color.FromArgb(225, 200, 200, 200), 1.5f);
            DrawHelper.ms_pOverlayPenHot = new Pen(Color.FromArgb(255, 255, 255, 255), 1.8f);
            DrawHelper.ms_pOverlayPenPressed = new Pen(Color.FromArgb(255, 255, 255, 255), 2f);
            DrawHelper.ms_pOverlayBrush = new SolidBrush(Color.FromArgb(85, 0, 0, 0));
            DrawHelper.ms_pOverlayBrushHot = new SolidBrush(Color.FromArgb(125, 0, 0, 0));
            DrawHelper.ms_pOverlayBrushPressed = new SolidBrush(Color.FromArgb(200, 255, 255, 255));
            DrawHelper.ms_pLiveBrush = new SolidBrush(Color.FromArgb(65, 150, 210));
            DrawHelper.ms_pPlaybackBrush = new SolidBrush(Color.FromArgb(60, 181, 85));
            // Brushes.Yellow is a framework-owned shared brush rather than one created here.
            DrawHelper.ms_pSelectionBrush = Brushes.Yellow;
        }
        /// <summary>
        /// Builds a region outline from every pixel that differs from the transparent colour. It
        /// adds one 1-pixel-high rectangle per horizontal run of such pixels. Each rectangle is
        /// shifted by half a pixel so its edges fall on pixel boundaries. Every pixel is read with
        /// GetPixel, so the cost grows with width times height.
        /// </summary>
        public static GraphicsPath CalculateGraphicsPathFromBitmap(Bitmap bitmap, Color colorTransparent)
        {
            GraphicsPath graphicsPath = new GraphicsPath();
            // Color.Empty means "not given", and then the top-left pixel becomes the key colour.
            if (colorTransparent == Color.Empty)
            {
                colorTransparent = bitmap.GetPixel(0, 0);
            }
            // Rebuilding the colour from its ARGB value drops any named-colour identity. Color
            // equality compares that identity as well as the channels, so a named colour such as
            // Color.Magenta would otherwise never equal the unnamed colours GetPixel returns.
            colorTransparent = Color.FromArgb(colorTransparent.ToArgb());
            int y = 0;
            int height = bitmap.Height;
            while (y < height)
            {
                int x = 0;
                int width = bitmap.Width;
                while (x < width)
                {
                    if (bitmap.GetPixel(x, y) != colorTransparent)
                    {
                        // runEnd advances until it reaches a transparent pixel or the right edge,
                        // leaving it one past the last opaque pixel. Example with row [T, O, O, T]
                        // starting at x = 1: runEnd stops at 3, which gives a rectangle at x = 0.5
                        // with width 2.
                        int runEnd = x;
                        if (x < bitmap.Width)
                        {
                            while (bitmap.GetPixel(runEnd, y) != colorTransparent)
                            {
                                runEnd++;
                                if (runEnd >= bitmap.Width)
                                {
                                    break;
                                }
                            }
                        }
                        RectangleF run = new RectangleF((float)x - 0.5f, (float)y - 0.5f, (float)(runEnd - x), 1f);
                        graphicsPath.AddRectangle(run);
                        // Jumping x to runEnd, followed by the x++ below, also steps past the
                        // transparent pixel at runEnd, which needs no test.
                        x = runEnd;
                    }
                    x++;
                }
                y++;
            }
            return graphicsPath;
        }
        /// <summary>
        /// Convenience overload that takes the key colour from the bitmap's top-left pixel.
        /// </summary>
        public static GraphicsPath CalculateGraphicsPathFromBitmap(Bitmap bitmap)
        {
            return DrawHelper.CalculateGraphicsPathFromBitmap(bitmap, Color.Empty);
        }
        /// <summary>
        /// Converts to RectangleF and delegates, so the integer and float overloads produce the
        /// same shape.
        /// </summary>
        public static GraphicsPath CreateRoundedRectangle(Rectangle rect, float cornerRadius)
        {
            RectangleF rectF = new RectangleF((float)rect.X, (float)rect.Y, (float)rect.Width, (float)rect.Height);
            return DrawHelper.CreateRoundedRectangle(rectF, cornerRadius);
        }
        /// <summary>
        /// Returns a new closed path that the caller must dispose. Each corner arc is drawn in a
        /// cornerRadius-by-cornerRadius square inset from the corner, and the straight edges run
        /// between points inset by cornerRadius. Width and height are raised to at least 1 first,
        /// so an empty rectangle still yields a drawable shape.
        /// </summary>
        public static GraphicsPath CreateRoundedRectangle(RectangleF rect, float cornerRadius)
        {
            GraphicsPath graphicsPath = new GraphicsPath();
            rect.Width = Math.Max(rect.Width, 1f);
            rect.Height = Math.Max(rect.Height, 1f);
            float left = rect.Left + cornerRadius;
            float top = rect.Top + cornerRadius;
            float right = rect.Right - cornerRadius;
            float bottom = rect.Bottom - cornerRadius;
            // A zero or negative radius gives a plain rectangle with square corners.
            if ((double)cornerRadius <= 0.0)
            {
                graphicsPath.AddRectangle(rect);
            }
            else
            {
                double diameter = (double)(cornerRadius * 2f);
                // The cases compare each side with twice the radius. For example, with radius 8
                // the limit is 16: a 10x12 rect becomes an ellipse, a 10x40 rect gets half-ellipse
                // caps on the top and bottom spanning its full width, and a 40x10 rect gets caps
                // on the left and right.
                if ((double)rect.Width < diameter && (double)rect.Height < diameter)
                {
                    graphicsPath.AddEllipse(rect);
                }
                else if ((double)rect.Width < diameter)
                {
                    graphicsPath.AddArc(rect.Left, rect.Top, rect.Width, cornerRadius, 180f, 180f);
                    graphicsPath.AddLine(rect.Right, top, rect.Right, bottom);
                    graphicsPath.AddArc(rect.Left, bottom, rect.Width, cornerRadius, 0f, 180f);
                    graphicsPath.AddLine(rect.Left, bottom, rect.Left, top);
                }
                else if ((double)rect.Height < diameter)
                {
                    graphicsPath.AddArc(rect.Left, rect.Top, cornerRadius, rect.Height, 90f, 180f);
                    graphicsPath.AddLine(left, rect.Top, right, rect.Top);
                    graphicsPath.AddArc(right, rect.Top, cornerRadius, rect.Height, 270f, 180f);
                    graphicsPath.AddLine(right, rect.Bottom, left, rect.Bottom);
                }
                else
                {
                    // Normal case: four edges and four quarter arcs, traced clockwise from the top
                    // edge and ending at the top-left corner so that CloseFigure joins the path
                    // back to its start.
                    graphicsPath.AddLine(left, rect.Top, right, rect.Top);
                    graphicsPath.AddArc(right, rect.Top, cornerRadius, cornerRadius, 270f, 90f);
                    graphicsPath.AddLine(rect.Right, top, rect.Right, bottom);
                    graphicsPath.AddArc(right, bottom, cornerRadius, cornerRadius, 0f, 90f);
                    graphicsPath.AddLine(right, rect.Bottom, left, rect.Bottom);
                    graphicsPath.AddArc(rect.Left, bottom, cornerRadius, cornerRadius, 90f, 90f);
                    graphicsPath.AddLine(rect.Left, bottom, rect.Left, top);
                    graphicsPath.AddArc(rect.Left, rect.Top, cornerRadius, cornerRadius, 180f, 90f);
                }
            }
            graphicsPath.CloseFigure();
            return graphicsPath;
        }
        /// <summary>
        /// Builds a rounded rectangle with a tail that hangs from the bottom edge and ends at
        /// tailPoint. The tail height is the distance of tailPoint below the rectangle, and the
        /// tail is twice that wide. If the point is not below the rectangle, or lies within
        /// tailHeight of either side, the plain rounded rectangle is returned instead. Example:
        /// bottom 50 and tail (100, 60) give tailHeight 10 and tailWidth 20, so X must lie between
        /// Left + 10 and Right - 10.
        /// </summary>
        public static GraphicsPath CreateBubble(ref Rectangle rect, ref Point tailPoint, float cornerRadius)
        {
            float tailHeight = (float)tailPoint.Y - (float)rect.Bottom;
            float tailWidth = tailHeight * 2f;
            if (tailPoint.Y > rect.Bottom && (float)tailPoint.X >= (float)rect.Left + tailHeight && (float)tailPoint.X <= (float)rect.Right - tailHeight)
            {
                GraphicsPath graphicsPath = new GraphicsPath();
                Point tail = tailPoint;
                RectangleF rectangleF = new RectangleF((float)rect.Left, (float)rect.Top, (float)rect.Width, (float)rect.Height);
                PointF tailF = new PointF((float)tail.X, (float)tail.Y);
                float left = rectangleF.Left + cornerRadius;
                float top = rectangleF.Top + cornerRadius;
                float right = rectangleF.Right - cornerRadius;
                float bottom = rectangleF.Bottom - cornerRadius;
                graphicsPath.AddLine(left, rectangleF.Top, right, rectangleF.Top);
                graphicsPath.AddArc(right, rectangleF.Top, cornerRadius, cornerRadius, 270f, 90f);
                graphicsPath.AddLine(rectangleF.Right, top, rectangleF.Right, bottom);
                graphicsPath.AddArc(right, bottom, cornerRadius, cornerRadius, 0f, 90f);
                // The bottom edge stops tailHeight to the right of the tip, where the first tail
                // arc begins.
                graphicsPath.AddLine(right, rectangleF.Bottom, tailF.X + tailHeight, rectangleF.Bottom);
                // Each tail arc is a quarter circle of radius tailHeight swept anticlockwise,
                // which makes the flanks concave. The first runs from (tail.X + tailHeight,
                // Bottom) down to the tip at (tail.X, Bottom + tailHeight). The second runs from
                // the tip back up to (tail.X - tailHeight, Bottom).
                graphicsPath.AddArc(tailF.X, rectangleF.Bottom, tailWidth, tailWidth, 270f, -90f);
                graphicsPath.AddArc(tailF.X - tailWidth, rectangleF.Bottom, tailWidth, tailWidth, 0f, -90f);
                graphicsPath.AddLine(tailF.X - tailHeight, rectangleF.Bottom, left, rectangleF.Bottom);
                graphicsPath.AddArc(rectangleF.Left, bottom, cornerRadius, cornerRadius, 90f, 90f);
                graphicsPath.AddLine(rectangleF.Left, bottom, rectangleF.Left, top);
                graphicsPath.AddArc(rectangleF.Left, rectangleF.Top, cornerRadius, cornerRadius, 180f, 90f);
                graphicsPath.CloseFigure();
                return graphicsPath;
            }
            return DrawHelper.CreateRoundedRectangle(rect, cornerRadius);
        }
        /// <summary>
        /// Builds an arrowhead in a unit square centred on the origin, pointing towards negative Y
        /// (up on screen) when rotation is 0. Two straight sides meet at the apex, and a curve
        /// through (0, 0.3) closes the base with a notch. The appended transforms rotate about the
        /// centre (rotation in degrees), scale so the shape spans size units, and only then move it
        /// to the given centre. Reordering them would rotate or scale around a different point. The
        /// caller owns the returned path.
        /// </summary>
        public static GraphicsPath CreateArrow(float centreX, float centreY, float rotation, float size)
        {
            Matrix matrix = null;
            GraphicsPath graphicsPath = new GraphicsPath();
            graphicsPath.AddLine(-0.5f, 0.5f, 0f, -0.5f);
            graphicsPath.AddLine(0f, -0.5f, 0.5f, 0.5f);
            PointF[] pts = new PointF[]
            {
                new PointF(0.5f, 0.5f),
                new PointF(0f, 0.3f),
                new PointF(-0.5f, 0.5f)
            };
            graphicsPath.AddCurve(pts);
            Matrix newMatrix = new Matrix();
            try
            {
                matrix = newMatrix;
                matrix.Rotate(rotation, MatrixOrder.Append);
                matrix.Scale(size, size, MatrixOrder.Append);
                matrix.Translate(centreX, centreY, MatrixOrder.Append);
                graphicsPath.Transform(matrix);
            }
            finally
            {
                if (matrix != null)
                {
                    ((IDisposable)matrix).Dispose();
                }
            }
            return graphicsPath;
        }
        /// <summary>
        /// Returns a new bitmap of the same size in which every pixel with any alpha becomes
        /// monoColour, at monoColour's own alpha. Fully transparent pixels are left as the new
        /// bitmap has them, so only the silhouette survives.
        /// </summary>
        public static Bitmap GetMonoBitmap(Bitmap bitmap, Color monoColour)
        {
            Bitmap monoBitmap = new Bitmap(bitmap.Width, bitmap.Height);
            for (int i = 0; i < bitmap.Height; i++)
            {
                for (int j = 0; j < bitmap.Width; j++)
                {
                    Color pixel = bitmap.GetPixel(j, i);
                    if (pixel.A > 0)
                    {
                        monoBitmap.SetPixel(j, i, monoColour);
                    }
                }
            }
            return monoBitmap;
        }
        /// <summary>
        /// The alpha of colour sets the mix factor passed to ColourHelper.MixColours, so A = 255
        /// gives 1.0 and A = 51 gives 0.2. Only pixels with some alpha are mixed; fully transparent
        /// ones are copied unchanged. The source bitmap is not modified.
        /// </summary>
        public static Bitmap GetMixedBitmap(Bitmap pBitmap, Color colour)
        {
            double mixFactor = (double)colour.A / 255.0;
            Bitmap bitmap = new Bitmap(pBitmap.Width, pBitmap.Height);
            for (int i = 0; i < pBitmap.Height; i++)
            {
                for (int j = 0; j < pBitmap.Width; j++)
                {
                    Color pixel = pBitmap.GetPixel(j, i);
                    if (pixel.A > 0)
                    {
                        Color color = ColourHelper.MixColours(ref pixel, ref colour, mixFactor);
                        bitmap.SetPixel(j, i, color);
                    }
                    else
                    {
                        bitmap.SetPixel(j, i, pixel);
                    }
                }
            }
            return bitmap;
        }
        /// <summary>
        /// Returns a shared pen, not a copy, so callers must not dispose it. Values outside the
        /// enum give null.
        /// </summary>
        public static Pen GetControlPen(DrawHelper.PenType_t type)
        {
            switch (type)
            {
                case DrawHelper.PenType_t.outlineNormal:
                    return DrawHelper.m_pOutlinePen;
                case DrawHelper.PenType_t.outlineHot:
                    return DrawHelper.m_pOutlineHotPen;
                case DrawHelper.PenType_t.group:
                    return DrawHelper.m_pGroupPen;
                default:
                    return null;
            }
        }
        /// <summary>
        /// Returns a shared brush, including the framework's Brushes.Yellow for selection, so
        /// callers must not dispose it. Values outside the enum give null.
        /// </summary>
        public static Brush GetControlBrush(DrawHelper.BrushType_t type)
        {
            switch (type)
            {
                case DrawHelper.BrushType_t.symbolNormal:
                    return DrawHelper.m_pSymbolBrush;
                case DrawHelper.BrushType_t.symbolHot:
                    return DrawHelper.m_pSymbolHotBrush;
                case DrawHelper.BrushType_t.backgroundHot:
                    return DrawHelper.m_pBackgroundHotBrush;
                case DrawHelper.BrushType_t.backgroundPressed:
                    return DrawHelper.m_pBackgroundPressedBrush;
                case DrawHelper.BrushType_t.backgroundPressedIn:
                    return DrawHelper.m_pBackgroundPressedInBrush;
                case DrawHelper.BrushType_t.group:
                    return DrawHelper.m_pGroupBrush;
                case DrawHelper.BrushType_t.live:
                    return DrawHelper.ms_pLiveBrush;
                case DrawHelper.BrushType_t.playback:
                    return DrawHelper.ms_pPlaybackBrush;
                case DrawHelper.BrushType_t.selection:
                    return DrawHelper.ms_pSelectionBrush;
                default:
                    return null;
            }
        }
        /// <summary>
        /// Paints a round button filling bounds. It picks gradient colours and an outline pen from
        /// state, fills an ellipse with a light-at-top, dark-at-bottom gradient, and then outlines
        /// it. It leaves the caller's Graphics in anti-aliased mode.
        /// </summary>
        public static void DrawButton(Graphics pGraphics, ref Rectangle bounds, DrawHelper.ButtonState_t state)
        {
            pGraphics.SmoothingMode = SmoothingMode.AntiAlias;
            // One pixel is taken off the width and height so the 1-pixel outline stays inside
            // bounds instead of being clipped at the right and bottom.
            Rectangle rectangle = new Rectangle(bounds.Left, bounds.Top, bounds.Width - 1, bounds.Height - 1);
            Pen pen = DrawHelper.m_pOutlinePen;
            Color backgroundLightColour = DrawHelper.m_backgroundLightColour;
            Color backgroundDarkColour = DrawHelper.m_backgroundDarkColour;
            if (state == DrawHelper.ButtonState_t.pressed)
            {
                backgroundLightColour = DrawHelper.m_backgroundPressedLightColour;
                backgroundDarkColour = DrawHelper.m_backgroundPressedDarkColour;
                pen = DrawHelper.m_pOutlineHotPen;
            }
            else
            {
                if (state == DrawHelper.ButtonState_t.hot)
                {
                    backgroundLightColour = DrawHelper.m_backgroundHotLightColour;
                    backgroundDarkColour = DrawHelper.m_backgroundHotDarkColour;
                    pen = DrawHelper.m_pOutlineHotPen;
                }
                else
                {
                    // Disabled uses a flat Control-coloured fill, since both gradient ends are the
                    // same, with the framework's GrayText pen.
                    if (state == DrawHelper.ButtonState_t.disabled)
                    {
                        backgroundLightColour = SystemColors.Control;
                        backgroundDarkColour = SystemColors.Control;
                        pen = SystemPens.GrayText;
                    }
                }
            }
            // The gradient spans the full bounds rather than the shrunken rectangle. The brush is
            // created per call and disposed here, while the pen is shared and left alone.
            using (Brush brush = new LinearGradientBrush(bounds, backgroundLightColour, backgroundDarkColour, LinearGradientMode.Vertical))
            {
                pGraphics.FillEllipse(brush, rectangle);
            }
            pGraphics.DrawEllipse(pen, rectangle);
        }
        /// <summary>
        /// Fills four strips, each width pixels thick, along the inside of rect: top, bottom, left,
        /// right. Nothing is drawn outside rect, and the corners are covered by both a horizontal
        /// and a vertical strip.
        /// </summary>
        public static void DrawSolidBorder(Graphics pGraphics, Brush pBrush, ref Rectangle rect, int width)
        {
            pGraphics.FillRectangle(pBrush, rect.Left, rect.Top, rect.Width, width);
            pGraphics.FillRectangle(pBrush, rect.Left, rect.Bottom - width, rect.Width, width);
            pGraphics.FillRectangle(pBrush, rect.Left, rect.Top, width, rect.Height);
            pGraphics.FillRectangle(pBrush, rect.Right - width, rect.Top, width, rect.Height);
        }
        /// <summary>
        /// Creates a new bitmap of the given size, cleared to transparent, holding a rounded
        /// rectangle with radius 8 that is filled and outlined according to state. Hot and pressed
        /// have their own pen and brush, and any other state uses the normal pair. The outline
        /// rectangle is one pixel smaller than the bitmap so its right and bottom edges stay
        /// visible.
        /// </summary>
        public static Bitmap CreateOverlayBorder(int width, int height, BorderState_t state)
        {
            Graphics graphics = null;
            Rectangle rect = new Rectangle(0, 0, width - 1, height - 1);
            GraphicsPath graphicsPath = DrawHelper.CreateRoundedRectangle(rect, 8f);
            Bitmap bitmap = new Bitmap(width, height);
            graphics = Graphics.FromImage(bitmap);
            Color transparent = Color.Transparent;
            graphics.Clear(transparent);
            Brush brush;
            Pen pen;
            if (state != BorderState_t.hot)
            {
                if (state == BorderState_t.pressed)
                {
                    pen = DrawHelper.ms_pOverlayPenPressed;
                    brush = DrawHelper.ms_pOverlayBrushPressed;
                }
                else
                {
                    pen = DrawHelper.ms_pOverlayPen;
                    brush = DrawHelper.ms_pOverlayBrush;
                }
            }
            else
            {
                pen = DrawHelper.ms_pOverlayPenHot;
                brush = DrawHelper.ms_pOverlayBrushHot;
            }
            // The fill is drawn before anti-aliasing is switched on, and only the outline is
            // smoothed. Smoothing is switched off again afterwards.
            graphics.FillPath(brush, graphicsPath);
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.DrawPath(pen, graphicsPath);
            graphics.SmoothingMode = SmoothingMode.None;
            global::Module1.fib(ref graphics);
            return bitmap;
        }
        /// <summary>
        /// Draws pIcon at its own size, centred on a new overlay border bitmap. Integer division
        /// rounds the offset down: width 33 and a 16-pixel icon give x = 8. An icon larger than the
        /// bitmap gets a negative offset and is cropped on both sides.
        /// </summary>
        public static Bitmap CreateOverlayBitmap(int width, int height, Bitmap pIcon, BorderState_t state)
        {
            Graphics graphics = null;
            Bitmap bitmap = DrawHelper.CreateOverlayBorder(width, height, state);
            graphics = Graphics.FromImage(bitmap);
            int x = (width - pIcon.Width) / 2;
            int y = (height - pIcon.Height) / 2;
            Rectangle srcRect = new Rectangle(0, 0, pIcon.Width, pIcon.Height);
            Rectangle destRect = new Rectangle(x, y, pIcon.Width, pIcon.Height);
            graphics.DrawImage(pIcon, destRect, srcRect, GraphicsUnit.Pixel);
            global::Module1.fib(ref graphics);
            return bitmap;
        }

        /// <summary>
        /// Paints a marker shape into a new 32-bit ARGB bitmap, leaving a 1-pixel margin: a
        /// half-ellipse across the top, with two Bézier curves narrowing from its ends to a point
        /// at the bottom centre. The shape is filled with fillColour, outlined in black, and then
        /// part of image is drawn over it. fillColour is only read. The path and brush are disposed
        /// before returning.
        /// </summary>
        public static Bitmap CreateMarkerBitmap(int width, int height, ref Color fillColour, Bitmap image)
        {
            Graphics graphics = null;
            GraphicsPath graphicsPath = null;
            Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            graphics = Graphics.FromImage(bitmap);
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.TextRenderingHint = (TextRenderingHint.AntiAlias);
            // Worked example for width 21 and height 31: maxX 20, maxY 30, innerWidth 19,
            // innerHeight 29, centreX 10.5, arcBottom 8.25, outerControlY 18.4 and innerControlY
            // 15.5.
            float maxX = (float)(width - 1);
            float maxY = (float)(height - 1);
            float innerWidth = maxX - 1f;
            float innerHeight = maxY - 1f;
            float centreX = (float)((double)innerWidth * 0.5 + 1.0);
            float arcBottom = (float)((double)innerHeight * 0.25 + 1.0);
            // outerControl is always 0, so each curve's first control point lies straight below
            // the end of the top arc, and the sides leave the arc vertically.
            float outerControl = innerWidth * 0f;
            float innerControl = innerWidth * 0.45f;
            float outerControlY = (float)((double)innerHeight * 0.6000000238418579 + 1.0);
            float innerControlY = (float)((double)innerHeight * 0.5 + 1.0);
            GraphicsPath newPath = new GraphicsPath();
            try
            {
                graphicsPath = newPath;
                // The arc's box is innerWidth wide and twice (arcBottom - 1) high, so its upper
                // half ends exactly at y = arcBottom, where the curves start. With the example
                // numbers the box is (1, 1, 19, 14.5) and the arc ends at 8.25.
                graphicsPath.AddArc(1f, 1f, innerWidth, (float)(((double)arcBottom - 1.0) * 2.0), 180f, 180f);
                // The right-hand curve runs down to the tip at (centreX, maxY). The left-hand
                // curve mirrors its control points around the 1-pixel margin and returns to (1,
                // arcBottom), closing the outline.
                graphicsPath.AddBezier(maxX, arcBottom, (float)((double)maxX - (double)outerControl), outerControlY, (float)((double)maxX - (double)innerControl), innerControlY, centreX, maxY);
                graphicsPath.AddBezier(centreX, maxY, innerControl + 1f, innerControlY, outerControl + 1f, outerControlY, 1f, arcBottom);
                SolidBrush solidBrush = new SolidBrush(fillColour);
                try
                {
                    SolidBrush brush = solidBrush;
                    graphics.FillPath(brush, graphicsPath);
                    graphics.DrawPath(Pens.Black, graphicsPath);
                    // The source offset subtracts the shape's centre and arc line from half the
                    // image size, measured from Width - 1 and Height - 6. The width-by-height
                    // source region is then scaled into the inner rectangle. For a 41x41 image and
                    // the example sizes: srcX = 20 - 10.5 -> 9 and srcY = 17 - 8.25 -> 8, so
                    // source (9, 8, 21, 31) maps to destination (1, 1, 19, 29).
                    int srcX = (int)((double)(float)((image.Width - 1) / 2) - (double)centreX);
                    int srcY = (int)((double)(float)((image.Height - 6) / 2) - (double)arcBottom);
                    Rectangle destRect = new Rectangle(1, 1, (int)((double)innerWidth), (int)((double)innerHeight));
                    graphics.DrawImage(image, destRect, srcX, srcY, width, height, GraphicsUnit.Pixel);
                    global::Module1.fib(ref graphics);
                }
                finally
                {
                    if (solidBrush != null)
                    {
                        ((IDisposable)solidBrush).Dispose();
                    }
                }
            }
            finally
            {
                if (graphicsPath != null)
                {
                    ((IDisposable)graphicsPath).Dispose();
                }
            }
            return bitmap;
        }

        /// <summary>
        /// Builds the same marker outline as the image overload, but writes markerText in black
        /// with ResourceCache.SmallDialogFont instead of drawing an image. The path, brush and
        /// string format are each disposed in their own finally block.
        /// </summary>
        public static Bitmap CreateMarkerBitmap(int width, int height, ref Color fillColour, string markerText)
        {
            Graphics graphics = null;
            GraphicsPath graphicsPath = null;
            StringFormat stringFormat = null;
            Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            graphics = Graphics.FromImage(bitmap);
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.TextRenderingHint = (TextRenderingHint.AntiAlias);
            float maxX = (float)(width - 1);
            float maxY = (float)(height - 1);
            float innerWidth = maxX - 1f;
            float innerHeight = maxY - 1f;
            float centreX = (float)((double)innerWidth * 0.5 + 1.0);
            float arcBottom = (float)((double)innerHeight * 0.25 + 1.0);
            float outerControl = innerWidth * 0f;
            float innerControl = innerWidth * 0.45f;
            float outerControlY = (float)((double)innerHeight * 0.6000000238418579 + 1.0);
            float innerControlY = (float)((double)innerHeight * 0.5 + 1.0);
            GraphicsPath newPath = new GraphicsPath();
            try
            {
                graphicsPath = newPath;
                graphicsPath.AddArc(1f, 1f, innerWidth, (float)(((double)arcBottom - 1.0) * 2.0), 180f, 180f);
                graphicsPath.AddBezier(maxX, arcBottom, (float)((double)maxX - (double)outerControl), outerControlY, (float)((double)maxX - (double)innerControl), innerControlY, centreX, maxY);
                graphicsPath.AddBezier(centreX, maxY, innerControl + 1f, innerControlY, outerControl + 1f, outerControlY, 1f, arcBottom);
                SolidBrush solidBrush = new SolidBrush(fillColour);
                try
                {
                    SolidBrush brush = solidBrush;
                    graphics.FillPath(brush, graphicsPath);
                    graphics.DrawPath(Pens.Black, graphicsPath);
                    StringFormat newFormat = new StringFormat();
                    try
                    {
                        stringFormat = newFormat;
                        // Centred alignment both ways makes the given point the middle of the
                        // text. That point is centreX horizontally and 35% of the inner height
                        // down, which is within the rounded top area. With innerHeight 29 it is y
                        // = 11.15.
                        stringFormat.Alignment = (StringAlignment.Center);
                        stringFormat.LineAlignment = (StringAlignment.Center);
                        graphics.DrawString(markerText, ResourceCache.SmallDialogFont, Brushes.Black, centreX, (float)((double)innerHeight * 0.35 + 1.0), stringFormat);
                        global::Module1.fib(ref graphics);
                    }
                    finally
                    {
                        if (stringFormat != null)
                        {
                            ((IDisposable)stringFormat).Dispose();
                        }
                    }
                }
                finally
                {
                    if (solidBrush != null)
                    {
                        ((IDisposable)solidBrush).Dispose();
                    }
                }
            }
            finally
            {
                if (graphicsPath != null)
                {
                    ((IDisposable)graphicsPath).Dispose();
                }
            }
            return bitmap;
        }

        /// <summary>
        /// Draws single-line text as white with a black outline. The black copy is drawn at the
        /// four diagonal one-pixel offsets, then the white copy at the original position on top.
        /// Because rect is passed by value, the offsets never reach the caller.
        /// </summary>
        public static void DrawOutlineLabel(Graphics pGraphics, string pString, Font pFont, Rectangle rect, ContentAlignment alignment)
        {
            Color whiteColour = Color.White;
            Color blackColour = Color.Black;
            TextRenderingHint textRenderingHint = pGraphics.TextRenderingHint;
            // The caller's rendering hint is saved above and restored at the end, even when
            // drawing throws, since the catch below swallows the exception.
            pGraphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
            TextFormatFlags horizontalFlags = TextFormatFlags.Default;
            TextFormatFlags verticalFlags = TextFormatFlags.Default;
            // Maps ContentAlignment to separate horizontal and vertical TextRenderer flags. Any
            // value not listed keeps Default for both, which is top-left.
            switch (alignment)
            {
                case ContentAlignment.TopLeft:
                    horizontalFlags = TextFormatFlags.Default;
                    verticalFlags = TextFormatFlags.Default;
                    break;
                case ContentAlignment.TopCenter:
                    horizontalFlags = TextFormatFlags.HorizontalCenter;
                    verticalFlags = TextFormatFlags.Default;
                    break;
                case ContentAlignment.TopRight:
                    horizontalFlags = TextFormatFlags.Right;
                    verticalFlags = TextFormatFlags.Default;
                    break;
                case ContentAlignment.MiddleLeft:
                    horizontalFlags = TextFormatFlags.Default;
                    verticalFlags = TextFormatFlags.VerticalCenter;
                    break;
                case ContentAlignment.MiddleCenter:
                    horizontalFlags = TextFormatFlags.HorizontalCenter;
                    verticalFlags = TextFormatFlags.VerticalCenter;
                    break;
                case ContentAlignment.MiddleRight:
                    horizontalFlags = TextFormatFlags.Right;
                    verticalFlags = TextFormatFlags.VerticalCenter;
                    break;
                case ContentAlignment.BottomLeft:
                    horizontalFlags = TextFormatFlags.Default;
                    verticalFlags = TextFormatFlags.Bottom;
                    break;
                case ContentAlignment.BottomCenter:
                    horizontalFlags = TextFormatFlags.HorizontalCenter;
                    verticalFlags = TextFormatFlags.Bottom;
                    break;
                case ContentAlignment.BottomRight:
                    horizontalFlags = TextFormatFlags.Right;
                    verticalFlags = TextFormatFlags.Bottom;
                    break;
            }
            // SingleLine with EndEllipsis cuts long text with "...", NoPrefix shows '&' literally
            // instead of as a mnemonic, and NoPadding stops TextRenderer from adding side margins
            // that would shift the outline.
            TextFormatFlags flags = verticalFlags | horizontalFlags | (TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.NoPadding);

            try
            {
                // The rectangle moves through (-1,-1), (+1,-1), (+1,+1) and (-1,+1) for the four
                // black copies, then returns to (0,0) for the white one. Each step is relative to
                // the previous one, so the adjustments must stay paired.
                rect.X--;
                rect.Y--;
                TextRenderer.DrawText(pGraphics, pString, pFont, rect, blackColour, flags);
                rect.X += 2;
                TextRenderer.DrawText(pGraphics, pString, pFont, rect, blackColour, flags);
                rect.Y += 2;
                TextRenderer.DrawText(pGraphics, pString, pFont, rect, blackColour, flags);
                rect.X -= 2;
                TextRenderer.DrawText(pGraphics, pString, pFont, rect, blackColour, flags);
                rect.X++;
                rect.Y--;
                TextRenderer.DrawText(pGraphics, pString, pFont, rect, whiteColour, flags);
            }
            catch (Exception)
            {
            }
            pGraphics.TextRenderingHint = textRenderingHint;
        }
    }
}
