/*
 * Draws a histogram as a bar-per-column image. Any change to the histogram, the brushes, the auto
 * black/white fractions or the size triggers RedrawBitmap_. RedrawBitmap_ wraps the WPF bitmap's
 * back buffer in a System.Drawing bitmap, and RenderHistogram_ draws into it with GDI+. OnRender
 * then stretches that bitmap, which is at most 256 pixels wide, to the control size. When both
 * auto fractions are non-negative, the range between the auto-black and auto-white levels is
 * shaded and marked with lines.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using DrawingColor = System.Drawing.Color;
using DrawingPen = System.Drawing.Pen;

namespace GuiClr.ImagePanel
{

public class HistogramView : FrameworkElement
{
    //
    //============================================================
    private const int k_maxWidth = 256;
    private static readonly SolidColorBrush k_defaultBackgroundBrush = new SolidColorBrush(Colors.WhiteSmoke);
    private static readonly SolidColorBrush k_defaultHistogramBrush = new SolidColorBrush(Color.FromArgb(255, 0, 93, 170));
    private static readonly DrawingPen k_defaultOutlinePen = new DrawingPen(System.Drawing.Color.LightGray);
    /// <summary>
    /// The active-range colour is the system highlight colour at alpha 100, so the bars and
    /// background show through the shading.
    /// </summary>
    private static readonly DrawingColor k_defaultBackgroundColour = System.Drawing.Color.FromArgb(100, System.Drawing.SystemColors.Highlight.R, System.Drawing.SystemColors.Highlight.G, System.Drawing.SystemColors.Highlight.B);
    private static readonly System.Drawing.Brush ms_activeAreaBrush = new System.Drawing.SolidBrush(k_defaultBackgroundColour);
    private static readonly DrawingPen ms_activeAreaPen = new DrawingPen(System.Drawing.SystemColors.Highlight);

    //
    //============================================================
    public static readonly DependencyProperty BackgroundBrushProperty = DependencyProperty.Register(
                                            "BackgroundBrush",
                                            typeof(SolidColorBrush),
                                            typeof(HistogramView),
                                            new FrameworkPropertyMetadata(k_defaultBackgroundBrush, OnRedrawingPropertyChanged_));

    //
    //============================================================
    public static readonly DependencyProperty HistogramBrushProperty = DependencyProperty.Register(
                                            "HistogramBrush",
                                            typeof(SolidColorBrush),
                                            typeof(HistogramView),
                                            new FrameworkPropertyMetadata(k_defaultHistogramBrush, OnRedrawingPropertyChanged_));

    //
    //============================================================
    public static readonly DependencyProperty HistogramProperty = DependencyProperty.Register(
                                            "Histogram",
                                            typeof(Histogram),
                                            typeof(HistogramView),
                                            new FrameworkPropertyMetadata(null, OnRedrawingPropertyChanged_));

    //
    //============================================================
    public static readonly DependencyProperty AutoBlackProperty = DependencyProperty.Register(
                                            "AutoBlack",
                                            typeof(double),
                                            typeof(HistogramView),
                                            new FrameworkPropertyMetadata(0.0, OnRedrawingPropertyChanged_));

    //
    //============================================================
    public static readonly DependencyProperty AutoWhiteProperty = DependencyProperty.Register(
                                            "AutoWhite",
                                            typeof(double),
                                            typeof(HistogramView),
                                            new FrameworkPropertyMetadata(0.0, OnRedrawingPropertyChanged_));

    //
    //============================================================
    public SolidColorBrush BackgroundBrush
    {
        get { return (SolidColorBrush)GetValue(BackgroundBrushProperty); }
        set { SetValue(BackgroundBrushProperty, value); }
    }

    //
    //============================================================
    public SolidColorBrush HistogramBrush
    {
        get { return (SolidColorBrush)GetValue(HistogramBrushProperty); }
        set { SetValue(HistogramBrushProperty, value); }
    }

    //
    //============================================================
    public Histogram Histogram
    {
        get { return (Histogram)GetValue(HistogramProperty); }
        set { SetValue(HistogramProperty, value); }
    }

    //
    //============================================================
    public double AutoBlack
    {
        get { return (double)GetValue(AutoBlackProperty); }
        set { SetValue(AutoBlackProperty, value); }
    }

    //
    //============================================================
    public double AutoWhite
    {
        get { return (double)GetValue(AutoWhiteProperty); }
        set { SetValue(AutoWhiteProperty, value); }
    }

    //
    //============================================================
    public HistogramView()
        : base()
    {
    }

    //
    //============================================================
    protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
    {
        // Both a WPF redraw and a bitmap rebuild are needed, because the bitmap's size follows the
        // render size.
        InvalidateVisual();
        RedrawBitmap_();
    }

    //
    //============================================================
    private static void OnRedrawingPropertyChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
    {
        if (obj is HistogramView) {
            ((HistogramView)obj).RedrawBitmap_();
        }
    }

    //
    //============================================================
    private void RedrawBitmap_()
    {
        int w = (int)RenderSize.Width;
        int h = (int)RenderSize.Height;
        if (w<=0 || h<=0)
            return;
        w = Math.Min(w, k_maxWidth);
        // A new bitmap is made only when the capped size changes. Otherwise the existing buffer is
        // drawn over.
        if (m_bitmap == null || m_bitmap.PixelWidth != w || m_bitmap.PixelHeight != h)
            m_bitmap = new WriteableBitmap(w, h, 96, 96, PixelFormats.Pbgra32, null);
        m_bitmap.Lock();
        // Pbgra32 and Format32bppPArgb share the same premultiplied 32-bit memory layout. Passing
        // the stride and the BackBuffer pointer lets GDI+ draw straight into the WPF bitmap while
        // it is locked.
        using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(m_bitmap.PixelWidth, m_bitmap.PixelHeight, m_bitmap.BackBufferStride, System.Drawing.Imaging.PixelFormat.Format32bppPArgb, m_bitmap.BackBuffer)) {
            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap)) {
                // The Graphics and the wrapping bitmap are disposed before Unlock, so GDI+ has
                // finished drawing when WPF takes the buffer back.
                RenderHistogram_(graphics, m_bitmap.PixelWidth, m_bitmap.PixelHeight);
            }
        }
        m_bitmap.AddDirtyRect(new Int32Rect(0, 0, m_bitmap.PixelWidth, m_bitmap.PixelHeight));
        m_bitmap.Unlock();
        InvalidateVisual();
    }

    //
    //============================================================
    private void RenderHistogram_(System.Drawing.Graphics graphics, int width, int height)
    {
        Histogram histogram = Histogram;
        System.Drawing.SolidBrush histogramBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(HistogramBrush.Color.A, HistogramBrush.Color.R, HistogramBrush.Color.G, HistogramBrush.Color.B));
        System.Drawing.SolidBrush backgroundBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(BackgroundBrush.Color.A, BackgroundBrush.Color.R, BackgroundBrush.Color.G, BackgroundBrush.Color.B));
        // The background is filled before the null checks, so an empty or missing histogram still
        // clears the old image.
        graphics.FillRectangle(backgroundBrush, 0, 0, width, height);
        if (histogram==null || width<=0 || height<=0)
            return;
        uint numBins = histogram.NumBins;
        if (numBins == 0) return;
        // Division rounded up, with a minimum of 1. Example: 4096 bins on a 256-pixel bitmap give 16
        // bins per column, and 100 bins give 1.
        uint binsPerPixel = (numBins + (uint)width - 1) / (uint)width;
        // With at least one bin and a positive width, the rounded-up division already gives at
        // least 1. This is a lower bound kept for safety.
        if (binsPerPixel < 1) binsPerPixel = 1;
        uint totalCount = histogram.TotalCount;
        uint autoBlackBin = 0, autoWhiteBin = 0;
        // Default fractions of 0.0 pass this check, so the shading is drawn unless a negative
        // value is set.
        if (AutoBlack>=0.0 && AutoWhite>=0.0) {
            // The fractions become pixel counts, then histogram levels, then columns. For example,
            // a total of 10000 at 0.01 gives 100 counts, and a level of 320 with 16 bins per
            // column gives column 20.
            uint autoBlackCountThreshold = (uint)((double)totalCount * AutoBlack);
            uint autoWhiteCountThreshold = (uint)((double)totalCount * AutoWhite);
            autoBlackBin = (uint)histogram.CalculateLevelAtCount(autoBlackCountThreshold) / binsPerPixel;
            autoWhiteBin = (uint)histogram.CalculateLevelAtCount(autoWhiteCountThreshold) / binsPerPixel;
            graphics.FillRectangle(ms_activeAreaBrush, (int)autoBlackBin, 0, (int)(autoWhiteBin-autoBlackBin), height);
        }
        uint x = 0;
        double normalized = 0.0;
        uint endBin = histogram.LastNonZeroBin;
        uint maxCount = 0;
        // The first pass finds the tallest column so the second pass can scale every bar against
        // it.
        for (uint levelStart = 0; levelStart < endBin; levelStart += binsPerPixel) {
            uint rangeCount = histogram.GetRangeCount(levelStart, levelStart + binsPerPixel);
            if (rangeCount > maxCount) maxCount = rangeCount;
        }

        for (uint levelStart= 0; levelStart < endBin; levelStart += binsPerPixel) {
            uint rangeCount = histogram.GetRangeCount(levelStart, levelStart + binsPerPixel);
            if (rangeCount>0) {
                if (maxCount>0)
                    normalized = (float)(rangeCount / (float)(maxCount));
            }
            else
                normalized = 0;
            if (normalized > 0)
                graphics.DrawLine(new DrawingPen(histogramBrush), x, height, x, (int)(height * (1-normalized)));
            // x moves one pixel for every group of binsPerPixel levels, so the columns line up
            // with the autoBlackBin and autoWhiteBin positions computed above.
            ++x;
        }
        if (AutoBlack>=0.0 && AutoWhite>=0.0) {
            // The range edges are drawn after the bars so they stay visible on top of them.
            graphics.DrawLine(ms_activeAreaPen, (int)autoBlackBin, 0, (int)autoBlackBin, height);
            graphics.DrawLine(ms_activeAreaPen, (int)autoWhiteBin, 0, (int)autoWhiteBin, height);
        }
        // Width minus one and height minus one keep the one-pixel outline inside the bitmap.
        graphics.DrawRectangle(k_defaultOutlinePen, 0, 0, width-1, height-1);
    }

    //
    //============================================================
    protected override void OnRender(DrawingContext drawingContext)
    {
        int w = (int)RenderSize.Width;
        int h = (int)RenderSize.Height;       
        if (m_bitmap==null || w<0 || h<0)
            return;
        // The bitmap, at most 256 pixels wide, is stretched to the full render size.
        drawingContext.DrawImage(m_bitmap, new Rect(0, 0, w, h));
    }

    //
    //============================================================
    private WriteableBitmap m_bitmap;
}

} // end namespace GuiClr.ImagePanel
