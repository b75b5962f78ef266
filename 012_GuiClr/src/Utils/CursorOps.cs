/*
 * Builds WPF Cursor objects from images and reads the pointer position. An ImageSource is first
 * drawn into a bitmap of the requested size. That bitmap is encoded as PNG and wrapped in a
 * single-image cursor container whose directory entry carries the hotspot. The resulting stream is
 * handed to the Cursor constructor.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using GuiClr.Win32;
using Bitmap = System.Drawing.Bitmap;
using Color = System.Windows.Media.Color;
using Point = System.Windows.Point;

namespace GuiClr.Utils
    {
    public static class CursorOps
    {
        /// <summary>
        /// Public defaults for cursor size and hotspot; 15,15 is the centre of the 30 by 30 box.
        /// </summary>
        public static int CursorHeight = 30;
        public static int CursorWidth = 30;
        public static int CursorHotspotX = 15;
        public static int CursorHotspotY = 15;
        public static Point GetMouseCursor()
        {
            POINT lpPoint;
            if (User32.GetCursorPos(out lpPoint))
                return new Point(GeometryOps.ScaleX(lpPoint.x), GeometryOps.ScaleY(lpPoint.y));
            // When GetCursorPos fails, both coordinates are int.MinValue, so callers can tell
            // failure apart from a real position.
            return new Point(int.MinValue, int.MinValue);
        }

        /// <summary>
        /// Embeds the PNG-encoded bitmap in a cursor file. A 6-byte header and one 16-byte
        /// directory entry come first, which is why the image data offset written below is 22.
        /// </summary>
        static Cursor CreateCursor(BitmapSource bitmapSource, int hotspotX, int hotspotY)
        {
            using (var stream = new System.IO.MemoryStream())
            {
                var pngEncoder = new PngBitmapEncoder();
                pngEncoder.Frames.Add(BitmapFrame.Create(bitmapSource));
                pngEncoder.Save(stream);
                var pngBuffer = stream.ToArray();
                var pngBufferLength = pngBuffer.GetLength(0);

                using (var iconStream = new MemoryStream())
                {
                    //ICO header
                    iconStream.Write(BitConverter.GetBytes((short) 0), 0, 2); // reserved
                    // Type 2 makes the two entry fields that hold planes and bit count for an icon
                    // hold the hotspot coordinates instead.
                    iconStream.Write(BitConverter.GetBytes((short) 2), 0, 2); // image type (icon = 1, cursor = 2)
                    iconStream.Write(BitConverter.GetBytes((short) 1), 0, 2); // number of images

                    //Image directory
                    iconStream.WriteByte(32); // cursorWidth
                    iconStream.WriteByte(32); // cursorHeight
                    iconStream.WriteByte(0); // color count
                    iconStream.WriteByte(0); // reserved
                    iconStream.Write(BitConverter.GetBytes((short) hotspotX), 0, 2); // Hotspot X coordinate
                    iconStream.Write(BitConverter.GetBytes((short) hotspotY), 0, 2); // Hotspot Y coordinate
                    iconStream.Write(BitConverter.GetBytes(pngBufferLength), 0, 4); // Size of the PNG data
                    iconStream.Write(BitConverter.GetBytes(22), 0, 4); // Total header length

                    // write the PNG data
                    iconStream.Write(pngBuffer, 0, pngBufferLength);
                    // Writing leaves the position at the end, so the stream is rewound before the
                    // Cursor reads it.
                    iconStream.Seek(0, SeekOrigin.Begin);

                    return new Cursor(iconStream);
                }
            }
        }
        /// <summary>
        /// Renders at 96 DPI so that one device-independent unit equals one pixel, making the
        /// bitmap exactly the requested width and height; the image is stretched to fill that
        /// rectangle.
        /// </summary>
        public static Cursor CreateCursor(ImageSource imageSource, int hotspotX, int hotspotY, int cusorWidth, int cursorHeight)
        {
            var visual = new DrawingVisual();
            using (var context = visual.RenderOpen())
            {
                context.DrawImage(imageSource, new Rect(0, 0, cusorWidth, cursorHeight));
                context.Close();
            }

            var renderTarget = new RenderTargetBitmap(cusorWidth, cursorHeight, 96, 96, PixelFormats.Pbgra32);
            renderTarget.Render(visual);
            return CreateCursor(renderTarget, hotspotX, hotspotY);
        }
    }
}
