namespace GuiClr.Base.Helpers
{
    using EagleClr;
    using System;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Resources;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Abstracts the procedure of loading update icon form the module's 
    /// build in resource DLL.
    /// </summary>
    public class ResourceLoader
    {
        /// <summary>
        /// Initializes the resource loader.
        /// </summary>
        /// <returns>0 on success, or an error code -x on failure.</returns>
        public static Int32 Initialize()
        {
            // The resource manager is created at most once per process; a failed attempt leaves it
            // null, so every later call retries the load and returns -49 again until it succeeds.
            if (m_pResourceManager == null)
            {
                Assembly pResourcesAssembly = null;

                // The resource assembly is expected next to the application in
                // PathHelper.HomePath, not in the probing path.
                String pResourcesPath = Path.Combine(PathHelper.HomePath, "GuiClrResources.dll");

                Logger pLogger = new Logger("GuiClr.Base.Helpers.ResourceLoader");

                try
                {
                    // In order to load resources from a referenced assembly,
                    // the tool has to rely on the GetManifestResourceNames to
                    // get a list of resource IDs inside the assembly.
                    pResourcesAssembly = Assembly.LoadFile(pResourcesPath);

                    if (pResourcesAssembly == null)
                    {
                        pLogger.Error("Loading resource assembly failed");

                        return -49;
                    }

                    // A compiled resources assembly exposes each embedded .resources file as one
                    // manifest name, so exactly one is required to know which base name to hand to
                    // ResourceManager.
                    String[] pResources = pResourcesAssembly.GetManifestResourceNames();

                    // Expect to have one item inside the assembly for the main manifest
                    if (pResources.Length != 1)
                    {
                        pLogger.Error("Resource assembly contained an unexpected number of resource manifests");

                        return -49;
                    }

                    // We need to remove the ".resources" part of the manifest ID
                    String manifestId = pResources[0];

                    // ResourceManager wants the base name without the ".resources" suffix; for
                    // "Foo.Bar.resources" the last dot leaves "Foo.Bar". A name with no dot is
                    // used unchanged.
                    Int32 index = manifestId.LastIndexOf('.');

                    if (index >= 0)
                    {
                        manifestId = manifestId.Remove(index);
                    }

                    // Create a resource manager for the loaded assembly.
                    m_pResourceManager = new ResourceManager(manifestId, pResourcesAssembly);
                }
                catch (Exception e)
                {
                    // Load failures such as a missing file or a bad image are only logged here;
                    // the null check below turns them into the -49 result.
                    pLogger.Error("Unexpected error occurred when loading manifest file: {0}, " +
                                  "Stack trace: {1}", e.Message, e.StackTrace);
                }

                // Do a final sanity check that the resource managed ws created.
                if (m_pResourceManager == null)
                {
                    pLogger.Error("Creation of resource manager failed");

                    return -49;
                }
            }

            return 0;
        }

        /// <summary>
        /// Gets an icon with the specified resource ID.
        /// </summary>
        /// <param name="name">The name of the resource ID to load.</param>
        /// <returns>The loaded icon, or <c>null</c> if the icon could not be loaded.</returns>
        public static Icon GetIcon(String name)
        {
            // Every getter calls Initialize first, so callers never need to initialize explicitly
            // and a missing resource assembly yields null instead of an exception.
            if (Initialize() < 0)
            {
                return null;
            }

            return m_pResourceManager.GetObject(name) as Icon;
        }

        /// <summary>
        /// Gets an icon with the specified resource ID, preferring 
        /// an icon with the same name (and an .ico extension) located
        /// in the "resources" sub folder of the application root folder.
        /// </summary>
        /// <param name="name">The name of the icon to load.</param>
        /// <returns>The loaded icon, or <c>null</c> if the icon could not be loaded.</returns>
        public static Icon GetCustomizableIcon(String name)
        {
            Icon pIcon = null;

            // An override file "<name>.ico" in the "resources" folder under the home path wins
            // over the embedded icon.
            String customPath = Path.Combine(Path.Combine(PathHelper.HomePath, "resources"), name + ".ico");

            try
            {
                if (File.Exists(customPath))
                {
                    pIcon = new Icon(customPath);

                    if (pIcon != null)
                    {
                        return pIcon;
                    }
                }
            }
            catch (Exception)
            {
                // Any failure is ignored and a regular icon will be loaded,
                // Exception safety guarantees.
            }

            // Reached when no override file exists or loading it threw; the embedded resource is
            // the fallback.
            if (Initialize() < 0)
            {
                return null;
            }

            return m_pResourceManager.GetObject(name) as Icon;
        }

        /// <summary>
        /// Gets a bitmap with the specified name, and scales it, if necessary,
        /// to the requested size.
        /// </summary>
        /// <param name="name">The name of the bitmap resource to load.</param>
        /// <param name="width">The requested bitmap width.</param>
        /// <param name="height">The requested bitmap height.</param>
        /// <returns>The loaded bitmap, or <c>null</c> if the bitmap could not be loaded.</returns>
        public static Bitmap GetBitmap(String name, UInt32 width, UInt32 height)
        {
            // A resource that is missing or is not a Bitmap gives null, as does a failed
            // initialization.
            Bitmap pOrigBitmap = Initialize() < 0 ? null : (m_pResourceManager.GetObject(name) as Bitmap);

            if (pOrigBitmap == null)
            {
                return null;
            }

            // When the size already matches, the resource object itself is returned unscaled and
            // undisposed.
            if (pOrigBitmap.Width == width && pOrigBitmap.Height == height)
            {
                return pOrigBitmap;
            }

            // The unsigned sizes are cast to Int32; values above Int32.MaxValue become negative
            // and Bitmap rejects them.
            Bitmap pScaledBitmap = new Bitmap((Int32)width, (Int32)height);

            Graphics pGraphics = Graphics.FromImage(pScaledBitmap);

            if (pGraphics != null)
            {
                pGraphics.PageUnit = GraphicsUnit.Pixel;
                pGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                // Drawing the whole source into the target rectangle stretches it, so the aspect
                // ratio is not preserved.
                pGraphics.DrawImage(pOrigBitmap, 0, 0, (Int32)width, (Int32)height);

                pGraphics.Dispose();
            }

            // The original is disposed once copied, so the caller only owns the scaled bitmap.
            pOrigBitmap.Dispose();

            return pScaledBitmap;
        }

        /// <summary>
        /// Gets a bitmap with the specified name.
        /// </summary>
        /// <param name="name">The name of the bitmap resource to load.</param>
        /// <returns>The loaded bitmap, or null if the bitmap could not be loaded.</returns>
        public static Bitmap GetBitmap(String name)
        {
            if (Initialize() < 0)
            {
                return null;
            }

            return m_pResourceManager.GetObject(name) as Bitmap;
        }

        /// <summary>
        /// Gets a cursor with the specified name. If the cursor could not be
        /// loaded, a default cursor will be returned instead.
        /// </summary>
        /// <param name="name">The name of the cursor to load.</param>
        /// <returns>The loaded cursor, or a default cursor if the requested cursor could not be loaded.</returns>
        public static Cursor GetCursor(String name)
        {
            Cursor pCursor = Cursors.Default;
            if (Initialize() >= 0)
            {
                // Initialize was already checked, so this second check always passes here.
                Bitmap cursorBitmap = Initialize() < 0 ? null : (m_pResourceManager.GetObject(name) as Bitmap);

                if (cursorBitmap != null)
                {
                    try
                    {
                        // Get bitmap handle
                        IntPtr handle = cursorBitmap.GetHicon();

                        // Create cursor
                        pCursor = new Cursor(handle);
                    }
                    catch (Exception)
                    {
                        // In case of failure (which shouldn't happen), load the default cursor.
                        // Exception safety guarantees.
                    }
                    finally
                    {
                        cursorBitmap.Dispose();
                    }
                }
            }

            // Cursors.Default is returned for a missing resource or a failed conversion, so the
            // result is never null.
            return pCursor;
        }

        /// <summary>
        /// Gets an icon from a bitmap, instead of loading an icon resource.
        /// </summary>
        public static Icon GetIconFromBitmapName(String bitmapName)
        {
            // SystemIcons.Application is the fallback, so this method never returns null.
            Icon pIcon = SystemIcons.Application;

            if (Initialize() >= 0)
            {
                Bitmap cursorBitmap = Initialize() < 0 ? null : (m_pResourceManager.GetObject(bitmapName) as Bitmap);

                if (cursorBitmap != null)
                {
                    try
                    {
                        // Get bitmap handle
                        IntPtr handle = cursorBitmap.GetHicon();

                        // Create icon
                        try
                        {
                            using (Icon pTempIcon = Icon.FromHandle(handle))
                            {
                                pIcon = (Icon)pTempIcon.Clone();
                            }
                        }
                        finally
                        {
                            DestroyIcon(handle);
                        }
                    }
                    catch (Exception)
                    {
                        // In case of failure (which shouldn't happen), keep the default icon.
                        // Exception safety guarantees.
                    }
                    finally
                    {
                        cursorBitmap.Dispose();
                    }
                }
            }

            return pIcon;
        }

        /// <summary>
        /// Gets a bitmap with the specified name. If a bitmap with the same name is available
        /// in the "resources" sub folder of the application root folder, that bitmap is loaded
        /// instead.
        /// </summary>
        /// <param name="name">The name of the bitmap resource to load.</param>
        /// <param name="pBitmap">[out] The loaded bitmap, or <c>null</c> if the 
        /// bitmap (or the default bitmap) could not be loaded.</param>
        /// <param name="bCustomized">[out] Set to <c>true</c> if the bitmap was loaded from the 
        /// "resources" folder, set to <c>false</c> if the bitmap was ready from the default resources.</param>
        public static void GetCustomizableBitmap(String name, out Bitmap pBitmap, out Boolean bCustomized)
        {
            Image pImage = null;

            // Bitmap overrides are looked up as "<name>.png" in the "resources" folder under the
            // home path.
            String customPath = Path.Combine(Path.Combine(PathHelper.HomePath, "resources"), name + ".png");

            try
            {
                if (File.Exists(customPath))
                {
                    pImage = Image.FromFile(customPath);

                    // Image.FromFile can return a non-Bitmap image such as a Metafile; that case
                    // is released and reported as customized with a null bitmap, without falling
                    // back to the embedded resource.
                    pBitmap = pImage as Bitmap;

                    if (pBitmap == null)
                    {
                        global::Module1.SafeRelease(ref pImage);
                    }

                    bCustomized = true;

                    return;
                }
            }
            catch (Exception)
            {
                // Any failure is ignored and a regular bitmap will be loaded,
                // Exception safety guarantees.
            }

            // Both out parameters must be assigned on every path, including after an exception
            // while loading the override.
            bCustomized = false;

            // Null results when initialization fails or the resource is not a Bitmap.
            pBitmap = Initialize() < 0 ? null : (m_pResourceManager.GetObject(name) as Bitmap);
        }

        /// <summary>
        /// Gets a bitmap with the specified name, scaled to the specified dimensions. 
        /// If a bitmap with the same name is available in the "resources" sub folder 
        /// of the application root folder, that bitmap is loaded instead.
        /// </summary>
        /// <param name="name">The name of the bitmap resource to load.</param>
        /// <param name="width">The width of the bitmap.</param>
        /// <param name="height">The height of the bitmap.</param>
        /// <returns>The loaded bitmap, or <c>null</c> if the bitmap could not be loaded.</returns>
        public static Bitmap GetCustomizableBitmap(String name, Int32 width, Int32 height)
        {
            Bitmap pOrigBitmap = null;

            // We will not make use of whether or not custom resources are in use,
            // since all of the resources are going to be scaled anyway.
            Boolean bCustomized; GetCustomizableBitmap(name, out pOrigBitmap, out bCustomized);

            if (pOrigBitmap == null)
            {
                return null;
            }

            // A bitmap already at the requested size is returned as is, without a copy.
            if (pOrigBitmap.Width == width && pOrigBitmap.Height == height)
            {
                return pOrigBitmap;
            }

            Bitmap pScaledBitmap = new Bitmap(width, height);

            Graphics pGraphics = Graphics.FromImage(pScaledBitmap);

            if (pGraphics != null)
            {
                pGraphics.PageUnit = GraphicsUnit.Pixel;
                pGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                pGraphics.DrawImage(pOrigBitmap, 0, 0, width, height);

                pGraphics.Dispose();
            }

            // The source is disposed after scaling, so the caller owns only the returned bitmap.
            pOrigBitmap.Dispose();

            return pScaledBitmap;
        }

        /// <summary>
        /// Gets a bitmap with the specified name. If a bitmap with the same name is available 
        /// in the "resources" sub folder of the application root folder, that bitmap is loaded instead.
        /// </summary>
        /// <param name="name">The name of the bitmap resource to load.</param>
        /// <returns>The loaded bitmap, or <c>null</c> if the bitmap could not be loaded.</returns>
        public static Bitmap GetCustomizableBitmap(String name)
        {
            Bitmap pBitmap = null;

            // We will not make use of whether or not custom resources are in use.
            Boolean bCustomized; GetCustomizableBitmap(name, out pBitmap, out bCustomized);

            return pBitmap;
        }

        /// <summary>
        /// Resource manager instance. This is lazily instantiated on first use.
        /// </summary>
        private static ResourceManager m_pResourceManager;

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern Boolean DestroyIcon(IntPtr hIcon);

        // Disallow direct instances.
        private ResourceLoader()
        {
        }
    };
}
