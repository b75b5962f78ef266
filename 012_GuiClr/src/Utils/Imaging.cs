/*
 * Converts a System.Drawing bitmap into a WPF BitmapSource by way of a GDI bitmap handle,
 * returning null for null input or when the conversion throws.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using GuiClr.Win32;
using BmpImg = System.Drawing.Bitmap;


namespace GuiClr.Utils
{
    /// <summary> 
    /// Class containing GuiClr.Utils helper operations for Imaging operations
    /// </summary>
    public class Imaging
    {
        public static BitmapSource BitmapToImageSource(BmpImg bitmap)
        {
            if (bitmap == null)
            {
                return null;
            }

            // GetHbitmap allocates a new GDI object on each call, and the finally block frees it
            // through Gdi32.DeleteObject even when conversion fails.
            IntPtr handle = bitmap.GetHbitmap();
            BitmapSource bs = null;
            try
            {
                bs = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(
                    handle,
                    IntPtr.Zero,
                    Int32Rect.Empty,
                    BitmapSizeOptions.FromEmptyOptions());
            }
            catch (Exception)
            {
            }
            finally
            {
                Gdi32.DeleteObject(handle);
            }
            return bs;
        }
    }
}
