/*
 * Wraps a RadDiagram so export code can clear it, read its items and turn its drawing into raw
 * pixels. LoadDrawingIntoExportParams renders the diagram at the export format's resolution,
 * passes the image through a PNG encode and decode in memory, and stores the pixels on the format.
 * Non-image formats and formats without a resolution are left untouched.
 */
using Telerik.Windows.Diagrams.Core;
using System.Windows;
using System;
using System.IO;
using Telerik.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using GuiClr.ViewWindow.Export.Formats;

namespace GuiClr.ViewWindow.Export
{
    public class RadDiagramProxy : IRadDiagramProxy
    {
        private RadDiagram m_radDiagram;

        public RadDiagramProxy(RadDiagram radDiagram)
        {
            m_radDiagram = radDiagram;
        }

        public void Clear()
        {
            m_radDiagram.Clear();
        }

        #region IRadDiagramProxy impl

        /// <summary>
        /// An auto-property of the proxy; setting it does not change the wrapped diagram's own
        /// RenderSize.
        /// </summary>
        public Size RenderSize { get; set; }

        public DiagramItemCollection Items
        {
            get
            {
                return m_radDiagram.Items;
            }
        }

        public void LoadDrawingIntoExportParams(App.Export.IExport export)
        {
            var imageFormat = export.Format as IImageFormat;
            if (imageFormat == null)
                return;

            IImageFormat resolutionFormat = imageFormat as IImageFormat;
            // Without a resolution there is no target size, so the existing PixelArray is left as
            // it is.
            if (resolutionFormat == null || resolutionFormat.Resolution == null)
                return;
                
            //  Reset the current pixel array, we won't need it.
            resolutionFormat.PixelArray = null;
            // PixelArray has already been cleared, so a missing diagram or a hidden drawing toggle
            // leaves the format with null pixels.
            if (m_radDiagram == null || !resolutionFormat.PreviewOptions.ShouldShowDrawingToggle)
                return;

            int width = resolutionFormat.Resolution.Width;
            int height = resolutionFormat.Resolution.Height;

            Size s = new Size(width, height);
            // One uint per pixel; a 1920 by 1080 resolution gives 2,073,600 entries.
            var pixelArray = new uint[width * height];

            using (MemoryStream savedCameo = new MemoryStream())
            {
                // Sizing the diagram to the target resolution makes the bounds, and so the bitmap,
                // match the pixel array.
                m_radDiagram.RenderSize = s;
                Rect bounds = new Rect(m_radDiagram.RenderSize);

                // DrawingVisual lets you represent images using the same techniques as shapes, so
                // this gives you an easy way to take your old code that draws a shape and render
                // it on an image.
                var dv = new DrawingVisual();
                using (var dc = dv.RenderOpen())
                {
                    dc.DrawRectangle(new VisualBrush(m_radDiagram), null, bounds);
                }

                // At 96 DPI one device-independent unit is one pixel, so the bitmap is width by
                // height pixels; Pbgra32 uses 4 bytes per pixel, which fits one uint each.
                var rtb = new RenderTargetBitmap((int)bounds.Width, (int)bounds.Height, 96, 96, PixelFormats.Pbgra32);
                rtb.Render(dv);

                var encoder = new PngBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(rtb));
                encoder.Save(savedCameo);
                // Rewinds the stream so the decoder reads the PNG from its first byte.
                savedCameo.Position = 0;

                var pngDecoder = new PngBitmapDecoder(savedCameo, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.None);
                var bitmapFrame = pngDecoder.Frames[0];
                // Bytes per row at 4 bytes per pixel; a width of 640 gives a stride of 2560.
                var stride = width * 4;
                bitmapFrame.CopyPixels((Array)pixelArray, stride, 0);
            }

            // Assigned only after rendering has finished and the stream has been disposed.
            resolutionFormat.PixelArray = pixelArray;
        }

        #endregion
    }
}
