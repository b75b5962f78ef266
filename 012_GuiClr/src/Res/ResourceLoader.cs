/*
 * Loads images, icons, cursors, scripts, colours, fonts and SVG drawings for the GUI, either from
 * a separate resource assembly or from the running WPF application's resources. Initialize opens
 * the resource DLL under FileSystem.Home, expects exactly one manifest resource and builds a
 * ResourceManager over it. Each lookup that needs the manager calls Initialize first, which
 * returns at once after a successful load. The "customizable" variants first look for a loose file
 * named after the resource in a resources folder under FileSystem.Home, then fall back to the
 * embedded resource. Image sources and drawing groups are cached per name in static dictionaries,
 * failed lookups included as null.
 */
using EagleClr;
using GuiClr.Win32;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows;
using System.Windows.Input;
using Microsoft.Win32.SafeHandles;
using Rect = System.Windows.Rect;
using ScaleTransform = System.Windows.Media.ScaleTransform;
using Color = System.Windows.Media.Color;
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Interop;
using SharpVectors.Renderers.Wpf;
using SharpVectors.Converters;
using WpfDrawingSettings = SharpVectors.Renderers.Wpf.WpfDrawingSettings;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

using StructLogger = EagleClr.Logger;
using GuiClr.Utils;
using GuiClr.Drawing;

namespace GuiClr.Res
{
    #region Definitions
    public class ResourceLoader
    {
        /// <summary>
        /// Wraps a GDI handle so that it is released through Gdi32.DeleteObject when the SafeHandle
        /// is disposed or finalized; the values 0 and -1 count as invalid and are never released.
        /// </summary>
        internal class GdiSafeHandle : SafeHandleZeroOrMinusOneIsInvalid
        {
            public GdiSafeHandle(IntPtr gdiObj) : base(true)
            {
                m_gdiObj = gdiObj;
                SetHandle(m_gdiObj);
            }
            protected override bool ReleaseHandle()
            {
                return Gdi32.DeleteObject(m_gdiObj);
            }

            private IntPtr m_gdiObj;
        }
        #endregion // Definitions

        #region Properties
        /// <summary>
        /// Used only by GetMediaColor_; by default it searches Application.Current, and it can be
        /// reassigned to change where media colours are looked up.
        /// </summary>
        public static IResourceService ResourceService { get; set; } = new ResourceService();
        #endregion // Properties

        #region Initializer
        /// <summary>
        /// While the manager is null, every call recreates both caches and retries loading the DLL.
        /// The manager is assigned only at the end of the successful path, so any failure leaves it
        /// null and the next lookup tries again.
        /// </summary>
        public static EagleClr.Error Initialize()
        {
            // Make sure it wasn't initialized already.
            if(ms_resourceManager != null)
            {
                return EagleClr.Error.Success;
            }

            ms_imageSources = new Dictionary<string, ImageSource>();
            ms_drawingGroupSources = new Dictionary<string, DrawingGroup>();

            var resDllName = FileSystem.GetBuildConfigDllName("GuiClrResources.dll");
            var resDllPath = System.IO.Path.Combine(FileSystem.Home, resDllName);
            var logger = new StructLogger("Res.ResourceLoader");

            try
            {
                Assembly manifestAssembly = Assembly.LoadFile(resDllPath);

                if (manifestAssembly == null)
                {
                    logger.Error("Loading resource assembly failed");
                    return EagleClr.Error.ResourceLoadFailed;
                }

                var resourceNameArr = manifestAssembly.GetManifestResourceNames();

                // ResourceManager needs a single base name, so a DLL holding zero manifest
                // resources, or more than one, is rejected.
                if (resourceNameArr.Length != 1)
                {
                    logger.Error("Resource assembly contained an unexpected number of resource manifests");
                    return EagleClr.Error.ResourceLoadFailed;
                }

                var resourceName = resourceNameArr[0];
                // Strips the last dot-suffix to form the base name ResourceManager expects, e.g.
                // "Foo.Strings.resources" becomes "Foo.Strings".
                var dotIndex = resourceName.LastIndexOf('.');

                if(dotIndex >= 0)
                {
                    resourceName = resourceName.Remove(dotIndex);
                }

                ms_resourceManager = new ResourceManager(resourceName, manifestAssembly);
            }
            catch (System.Exception e)
            {
                // Only logged; ms_resourceManager stays null, so the check below returns
                // ResourceLoadFailed.
                logger.Error("Unexpected error occurred when loading manifest file: {0}, Stack trace: {1}", e.Message, e.StackTrace);
            }

            if (ms_resourceManager == null)
            {
                logger.Error("Creation of resource manager failed");
                return EagleClr.Error.ResourceLoadFailed;
            }

            return EagleClr.Error.Success;
        }
        #endregion // Initializer

        #region Static Methods
        /// <summary>
        /// Returns the icon resource with the passed in name.
        /// </summary>
        /// <param name="name"> Name of the resource to retrieve. </param>
        /// <returns> The icon with the passed in name. </returns>
        public static Icon GetIcon(string name)
        {
            // A missing name gives null; an entry of another type makes the cast throw.
            if (Initialize().IsFailure())
            {
                return null;
            }
            return (Icon)ms_resourceManager.GetObject(name);
        }

        public static Icon GetCustomizableIcon(string name)
        {
            // For name "App" this is <FileSystem.Home>\resources\App.ico; if the file is missing
            // or fails to load, the embedded icon is used.
            string iconPath = System.IO.Path.Combine(
                System.IO.Path.Combine(FileSystem.Home, k_resourceDirectory),
                name + k_icoExtension);

            try
            {
                if (System.IO.File.Exists(iconPath))
                {
                    Icon icon = new Icon(iconPath);

                    if (icon != null)
                    {
                        return icon;
                    }
                }
            }
            catch { }

            return GetIcon(name);
        }

        /// <summary>
        /// Returns a bitmap from the loaded resource with the passed in name.
        /// If the bitmap with the passed in name doesn't exist, null is returned instead.
        /// </summary>
        /// <param name="name"> Name of the resource to retrieve. </param>
        /// <returns> The image with the passed in name. </returns>
        public static Bitmap GetBitmap(string name)
        {
            if (Initialize().IsFailure())
            {
                return null;
            }

            // Get the resource itself.

            object resObj = ms_resourceManager.GetObject(name);

            // Accepts either Bitmap or Icon entries; an Icon is converted with ToBitmap. Any other
            // type, or a missing name, gives null.
            Bitmap bitmap = resObj as Bitmap;
            if (bitmap == null)
            {
                Icon icon;
                if ((icon = resObj as Icon) != null)
                {
                    bitmap = icon.ToBitmap();
                }
            }

            return bitmap;
        }

        /// <summary>
        /// Returns a bitmap from the loaded resource with the passed in name.
        /// If the bitmap with the passed in name doesn't exist, null is returned instead.
        /// </summary>
        /// <param name="name"> Name of the resource to retrieve. </param>
        /// <param name="width"> Width the image should be resized to. </param>
        /// <param name="height"> Height the image should be resized to. </param>
        /// <returns> The image with the passed in name. </returns>
        public static Bitmap GetBitmap(string name, uint width, uint height)
        {
            Bitmap origBitmap = GetBitmap(name);
            if (origBitmap == null)
            {
                return null;
            }

            // When the size already matches, the original is returned; otherwise it is drawn
            // bicubically into a new bitmap and disposed. Either way the caller owns the result.
            if (origBitmap.Width == width && origBitmap.Height == height)
            {
                return origBitmap;
            }

            // Resize the bitmap.

            Bitmap resizedBitmap = new Bitmap((int) width, (int) height);
            using (var temp = Graphics.FromImage(resizedBitmap))
            {
                temp.PageUnit = GraphicsUnit.Pixel;
                temp.InterpolationMode = InterpolationMode.HighQualityBicubic;
                temp.DrawImage(origBitmap, 0, 0, width, height);
            }
            origBitmap.Dispose();
            return resizedBitmap;
        }

        public static Bitmap GetScaledBitmap(string name)
        {
            Bitmap origBitmap = GetBitmap(name);
            if (origBitmap == null)
            {
                return null;
            }

            // The target size comes from GeometryOps.ScaleX and ScaleY; when neither dimension
            // changes, the original is returned untouched.
            int scaledWidth = GeometryOps.ScaleX(origBitmap.Width);
            int scaledHeight = GeometryOps.ScaleY(origBitmap.Height);

            if (origBitmap.Width == scaledWidth &&
                origBitmap.Height == scaledHeight)
            {
                return origBitmap;
            }

            // Resize the bitmap.

            Bitmap paddedBitmap = new Bitmap(origBitmap.Width + 2, origBitmap.Height + 2);
            using (var temp = Graphics.FromImage(paddedBitmap))
            {
                temp.PageUnit = GraphicsUnit.Pixel;
                temp.InterpolationMode = InterpolationMode.NearestNeighbor;
                temp.DrawImage(origBitmap, 1, 1, origBitmap.Width, origBitmap.Height);
            }

            Bitmap scaledBitmap = new Bitmap(scaledWidth, scaledHeight);
            using (var temp = Graphics.FromImage(scaledBitmap))
            {
                temp.PageUnit = GraphicsUnit.Pixel;
                temp.InterpolationMode = InterpolationMode.HighQualityBicubic;
                temp.DrawImage(paddedBitmap, 1, 1, scaledWidth - 2, scaledHeight - 2);
            }

            paddedBitmap.Dispose();
            origBitmap.Dispose();

            return scaledBitmap;
        }

        public static Bitmap GetCustomizableBitmap(string name)
        {
            GetCustomizableBitmap(name, out Bitmap bitmap, out bool bCustomized);
            return bitmap;
        }

        /// <summary>
        /// For name "Logo" the file is &lt;FileSystem.Home&gt;\resources\Logo.png. bCustomized is
        /// true only when that file loads as a Bitmap; any failure falls back to the embedded
        /// resource.
        /// </summary>
        public static void GetCustomizableBitmap(string name, out Bitmap bitmap, out bool bCustomized)
        {
            string bitmapPath = System.IO.Path.Combine(
                System.IO.Path.Combine(FileSystem.Home, k_resourceDirectory),
                name + k_bitmapExtension);

            try
            {
                if (System.IO.File.Exists(bitmapPath))
                {
                    var image = System.Drawing.Image.FromFile(bitmapPath);
                    if ((bitmap = (image as Bitmap)) != null)
                    {
                        bCustomized = true;
                        return;
                    }
                }
            }
            catch { }

            bCustomized = false;
            bitmap = GetBitmap(name);
        }

        /// <summary>
        /// Returns a bitmap from the loaded resource with the passed in name.
        /// If the bitmap with the passed in name doesn't exist, null is returned instead.
        /// Has added customization functionality, which prefers to load a bitmap if the path
        /// .\\resources\\<<name>>.png exists.
        /// </summary>
        /// <param name="name"> Name of the resource to retrieve. </param>
        public static Bitmap GetCustomizableBitmap(string name, int width, int height)
        {
            // Follows the same resize rule as the uint overload, but the source may be the loose
            // PNG.
            Bitmap origBitmap = GetCustomizableBitmap(name);
            if (origBitmap == null)
            {
                return null;
            }

            if (origBitmap.Width == width && origBitmap.Height == height)
            {
                return origBitmap;
            }

            // Resize the bitmap.

            Bitmap resizedBitmap = new Bitmap(width, height);
            using (var temp = Graphics.FromImage(resizedBitmap))
            {
                temp.PageUnit = GraphicsUnit.Pixel;
                temp.InterpolationMode = InterpolationMode.HighQualityBicubic;
                temp.DrawImage(origBitmap, 0, 0, width, height);
            }
            origBitmap.Dispose();

            return resizedBitmap;
        }

        /// <summary>
        /// Returns the cursor with the passed in name.
        /// If the cursor with the passed in name doesn't exist, the default cursor is returned instead.
        /// </summary>
        /// <param name="name"> Name of the resource to retrieve. </param>
        /// <returns> The cursor with the passed in name. </returns>
        public static System.Windows.Forms.Cursor GetCursorDeprecated(string name)
        {
            // The Windows Forms default cursor is returned when initialization fails, when the
            // bitmap is missing, or when creating the HICON throws.
            System.Windows.Forms.Cursor result = System.Windows.Forms.Cursors.Default;

            if (Initialize().IsSuccess())
            {
                Bitmap bitmap = GetScaledBitmap(name);
                if (bitmap != null)
                {
                    try
                    {
                        result = new System.Windows.Forms.Cursor(bitmap.GetHicon());
                    }
                    catch {}
                }
            }

            return result;
        }

        /// <summary>
        /// Returns null rather than a default cursor when anything fails. The HICON is wrapped in
        /// GdiSafeHandle, so it is released through DeleteObject when that handle is released; the
        /// bitmap itself is disposed as soon as the cursor is created.
        /// </summary>
        public static Cursor GetCursor(string name)
        {
            System.Windows.Input.Cursor result = null;

            if (Initialize().IsSuccess())
            {
                using (Bitmap bitmap = GetScaledBitmap(name))
                {
                    if (bitmap != null)
                    {
                        try
                        {
                            result = System.Windows.Interop.CursorInteropHelper.Create(new GdiSafeHandle(bitmap.GetHicon()));
                        }
                        catch {}
                    }
                }
            }
            return result;
        }

        public static Icon GetIconFromBitmapName(string bitmapName)
        {
            // Unlike the cursors, this uses the unscaled bitmap; SystemIcons.Application is the
            // fallback.
            Icon result = SystemIcons.Application;

            if (Initialize().IsSuccess())
            {
                Bitmap bitmap = GetBitmap(bitmapName);
                if (bitmap != null)
                {
                    try
                    {
                        result = System.Drawing.Icon.FromHandle(bitmap.GetHicon());
                    }
                    catch {}
                }
            }

            return result;
        }

        /// <summary>
        /// Takes ownership of the bitmap: it is disposed and its HBITMAP deleted in every case, so
        /// callers must not use it afterwards. Conversion failure gives null.
        /// </summary>
        public static ImageSource ToImageSource(Bitmap bitmap)
        {
            if (bitmap == null)
            {
                return null;
            }
            System.Windows.Media.ImageSource newSource = null;
            IntPtr hBitmap = bitmap.GetHbitmap();
            try
            {
                newSource = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, System.Windows.Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
            }
            catch { }
            finally
            {
                Gdi32.DeleteObject(hBitmap);
                bitmap.Dispose();
            }

            return newSource;
        }

        public static ImageSource GetImageSource(string name)
        {
            if (Initialize().IsFailure())
            {
                return null;
            }

            // A cached null is returned as well, so a missing image is logged only once.
            if (ms_imageSources.TryGetValue(name, out ImageSource res))
            {
                return res;
            }

            res = ToImageSource(GetBitmap(name));
            if (res == null)
            {
                ms_logger.Warning("Failed to load image resource {0}.", name);
            }

            // Freezing makes the cached source read-only and usable from any thread.
            res?.Freeze();
            ms_imageSources[name] = res;

            return res;
        }

        /// <summary>
        /// Reads application resources, not the resource manager, but shares ms_drawingGroupSources
        /// with GetSvgSource_, so whichever method first loads a name decides what both return. A
        /// resource that is not a DrawingGroup makes the cast throw.
        /// </summary>
        public static DrawingGroup GetDrawingGroup(string name)
        {
            if (Application.Current == null)
            {
                return null;
            }

            if (Initialize().IsFailure())
            {
                return null;
            }

            if (ms_drawingGroupSources.TryGetValue(name, out DrawingGroup res))
            {
                return res;
            }
            if (Application.Current == null)
            {
                return null;
            }
            res = (DrawingGroup)Application.Current.TryFindResource(name);
            if (res == null)
            {
                ms_logger.Warning("Failed to load drawing group resource {0}.", name);
            }

            ms_drawingGroupSources[name] = res;

            return res;
        }

        public static string GetScript(string name)
        {
            if(Initialize().IsFailure())
            {
                return null;
            }

            // Removes every tab, CR and LF character, e.g. "a\n\tb" becomes "ab"; a missing name
            // gives a null input, which makes Regex.Replace throw.
            return Regex.Replace((string)ms_resourceManager.GetObject(name), @"\t|\n|\r", "");
        }

        #region Color Methods
        public static System.Drawing.Color GetColor(string name)
        {
            // Application resources only, merged dictionaries included; this throws when there is
            // no current application.
            object result = Application.Current.Resources[name];

            if (result is Color)
            {
                var colour = (Color)result;
                return System.Drawing.Color.FromArgb(colour.A, colour.R, colour.G, colour.B);
            }
            if (result is System.Windows.Media.SolidColorBrush)
            {
                return ColourOps.SolidColorBrushToColor((System.Windows.Media.SolidColorBrush)result);
            }

            ResourceLoader.ms_logger.Warning("Failed to load color resource {0}.", name);
            // Red is the fallback for a missing key or for a value that is neither a Color nor a
            // SolidColorBrush.
            return System.Drawing.Color.Red;
        }

        public static Color GetMediaColor(string name)
        {
            Color result = new Color();
            Controls.DispatcherService.ExecuteWithDispatcher(() =>
            {
                result = GetMediaColor_(name);
            });
            // result is read after ExecuteWithDispatcher returns; if the action has not run by
            // then, the default Color (all channels 0) is returned.
            return result;
        }
        #endregion // Color Methods

        #region Font Methods
        public static System.Drawing.FontFamily GetFont()
        {
            // Try & Load the font resource
            System.Drawing.FontFamily result;
            // Only a System.Drawing.FontFamily is accepted; a WPF FontFamily stored under this key
            // fails the cast and falls through to Arial.
            if ((result = Application.Current.Resources["GlobalFontFamily"] as System.Drawing.FontFamily) != null)
            {
                return result;
            }

            // Load Arial font from system
            try
            {
                System.Drawing.FontFamily font = new System.Drawing.FontFamily("Arial");
                if (font == null)
                {
                    throw new ArgumentException();
                }

                return font;
            }
            catch (ArgumentException)
            {
                ms_logger.Error("Failed to load Arial font!");
            }

            // Reached only when Arial cannot be created, since the constructor throws
            // ArgumentException for a font that is not installed.
            return System.Drawing.SystemFonts.DialogFont.FontFamily;
        }
        #endregion // Font Methods

        #region Customizable Images Methods
        /// <summary>
        /// Not cached, unlike GetImageSource; ToImageSource disposes the bitmap it is given.
        /// </summary>
        public static ImageSource GetCustomizableImageSource(string name)
        {
            ImageSource source = ToImageSource(GetCustomizableBitmap(name));
            source?.Freeze();
            return source;
        }
        #endregion // Customizable Images Methods

        #region Svg Vector Image Methods
        public static async Task<ImageSource> GetImageSourceFromSvgAsync(string name, System.Drawing.Size? bitmapSize = null, Color? fillColour = null)
        {
            // Works on a clone, so colouring and scaling never touch the cached drawing; colour is
            // applied before scaling.
            var vectorDrawing = (await ResourceLoader.GetSvgSourceAsync(name))?.Clone();
            if (vectorDrawing == null)
            {
                return null;
            }

            if (fillColour != null)
            {
                vectorDrawing.ColorizeVectorDrawing(fillColour.Value);
            }

            if (bitmapSize != null)
            {
                vectorDrawing.ScaleVectorDrawing(bitmapSize.Value.Width, bitmapSize.Value.Height);
            }

            DrawingImage imageSource = new DrawingImage(vectorDrawing);
            imageSource.Freeze();
            return imageSource;
        }

        public static ImageSource GetImageSourceFromSvg(string name)
        {
            var vectorDrawing = ResourceLoader.GetSvgSource(name);
            if (vectorDrawing == null)
            {
                return null;
            }

            // Wraps the cached DrawingGroup itself, not a clone; freezing the DrawingImage also
            // freezes that drawing, so later callers of GetSvgSource receive it frozen.
            DrawingImage imageSource = new DrawingImage(vectorDrawing);
            imageSource.Freeze();
            return imageSource;
        }

        public static ImageSource GetImageSourceFromSvg(string name, System.Drawing.Size size)
        {
            var vectorDrawing = ResourceLoader.GetSvgSource(name)?.Clone();
            if (vectorDrawing == null)
            {
                return null;
            }
            
            vectorDrawing.ScaleVectorDrawing(size.Width, size.Height);
            DrawingImage imageSource = new DrawingImage(vectorDrawing);
            imageSource.Freeze();
            return imageSource;
        }

        public static ImageSource GetImageSourceFromSvg(string name, System.Drawing.Size bitmapSize, Color fillColour)
        {
            var vectorDrawing = ResourceLoader.GetSvgSource(name)?.Clone();
            if (vectorDrawing == null)
            {
                return null;
            }

            vectorDrawing.ColorizeVectorDrawing(fillColour);
            vectorDrawing.ScaleVectorDrawing(bitmapSize.Width, bitmapSize.Height);

            DrawingImage imageSource = new DrawingImage(vectorDrawing);
            imageSource.Freeze();
            return imageSource;
        }

        public static async Task<DrawingGroup> GetSvgSourceAsync(string name)
        {
            DrawingGroup vectorDrawing = null;
            // Loading runs on the application's dispatcher; with no application or no dispatcher,
            // the method awaits a completed task and returns null.
            await (Application.Current?.Dispatcher?.InvokeAsync(() =>
            {
                vectorDrawing = GetSvgSource_(name);
            }).Task ?? Task.CompletedTask);

            return vectorDrawing;
        }

        public static DrawingGroup GetSvgSource(string name)
        {
            DrawingGroup vectorDrawing = null;
            Controls.DispatcherService.ExecuteWithDispatcher(() =>
            {
                vectorDrawing = GetSvgSource_(name);
            });

            return vectorDrawing;
        }

        private static DrawingGroup GetSvgSource_(string name)
        {
            if (Initialize().IsFailure())
            {
                return null;
            }

            // Lookup order: the cache, then <FileSystem.Home>\resources\<name>.svg, then an
            // embedded byte[] entry. A failure is logged and null is cached, so that name is not
            // retried.
            if (ms_drawingGroupSources.TryGetValue(name, out DrawingGroup res))
            {
                return res;
            }

            string pathname = System.IO.Path.Combine(
                System.IO.Path.Combine(FileSystem.Home, k_resourceDirectory),
                name + k_svgExtension);

            try
            {
                var reader = new FileSvgReader(new WpfDrawingSettings());

                if (System.IO.File.Exists(pathname))
                {
                    res = reader.Read(pathname);
                }
                else if (ms_resourceManager.GetObject(name) is byte[] arr)
                {
                    using (var stream = new MemoryStream(arr))
                    {
                        res = reader.Read(stream);
                    }
                }
            }
            catch (Exception error)
            {
                ms_logger.Warning("Failed to load resource {0} from resource dictionary. Stack trace: {1}", name, error.StackTrace);
            }
            // The cached instance itself is returned, so a caller that colourises or scales it
            // changes what later lookups see; the sized and coloured getters above change a clone.
            ms_drawingGroupSources[name] = res;

            return res;
        }
        #endregion // Svg Vector Graphics Methods
        #endregion // Static Methods
        #region Constants
        /// <summary>
        /// Combined with FileSystem.Home to form the folder for loose override files.
        /// </summary>
        private const string k_resourceDirectory = @"resources";
        private const string k_bitmapExtension = @".png";
        private const string k_icoExtension = @".ico";
        private const string k_svgExtension = @".svg";
        #endregion // Constants

        #region Class Members
        // Resources.
        private static readonly StructLogger ms_logger = new StructLogger("GuiClr.Res.ResourceLoader");
        /// <summary>
        /// Created by Initialize and null before its first call; this holds frozen image sources, a
        /// cached null included.
        /// </summary>
        private static Dictionary<string, ImageSource> ms_imageSources;
        /// <summary>
        /// Shared by GetDrawingGroup and GetSvgSource_.
        /// </summary>
        private static Dictionary<string, DrawingGroup> ms_drawingGroupSources;
        #endregion // Class Members

        /// <summary>
        /// Null until a successful Initialize; the non-null value is what marks initialization as
        /// done.
        /// </summary>
        private static ResourceManager ms_resourceManager;

        private static Color GetMediaColor_(string name)
        {
            // Initialize is required even though the lookup goes through ResourceService, so a
            // failed resource DLL also makes colour lookups fail.
            if (Initialize().IsSuccess())
            {
                if (ResourceService.TryFindResource(name) is Color result)
                {
                    return result;
                }
            }

            ms_logger.Warning("Failed to load color resource {0}.", name);
            return new Color();
        }
    }

    public class ResourceService : IResourceService
    {
        public object TryFindResource(object resourceKey)
        {
            // Throws when there is no current application; a missing key gives null.
            return Application.Current.TryFindResource(resourceKey);
        }
    }

    /// <summary>
    /// The lookup ResourceLoader uses for media colours, reached through its ResourceService
    /// property.
    /// </summary>
    public interface IResourceService
    {
        object TryFindResource(object resourceKey);
    }
}
