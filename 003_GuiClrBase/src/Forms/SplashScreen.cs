using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GuiClr;
using GuiClr.Res;
using ResourceCache = GuiClr.Base.Helpers.ResourceCache;
using ResourceLoader = GuiClr.Base.Helpers.ResourceLoader;
using String = System.String;
using GuiClr.Base.Helpers;

namespace GuiClr.Base.Forms
{
    public class SplashScreen : AlphaForm
    {
        #region Private Data

        private bool m_runModally;

        private bool m_canClickToClose;

        protected Rectangle m_licenseRectangle;

        private string m_versionString;

        private string m_editionString;

        private string m_copyrightInfo;

        private IWin32Window m_pOwner;

        /// <summary>
        /// Unmodified splash image as loaded. Nothing is drawn on it, so every redraw starts from a
        /// blank copy of it.
        /// </summary>
        private Bitmap m_pCleanBitmap;

        /// <summary>
        /// Copy of the clean bitmap that carries the drawn text and is what StartSplash displays.
        /// DrawStrings_ replaces it on each call and Destruct_ disposes it.
        /// </summary>
        private Bitmap m_pInfoBitmap;

        /// <summary>
        /// Filled in by the loader. When true, DrawStrings_ still rebuilds the copy but draws no
        /// text on it.
        /// </summary>
        private bool m_bBitmapCustomized;

        #endregion

        #region Construction and Destruction

        public SplashScreen()
            : base()
        {
            try
            {
                m_pOwner = null;
                m_bBitmapCustomized = false;

                RunModally_ = false;

                CanClickToClose_ = false;

                // If no bitmap is returned, the info bitmap stays null, the form keeps its default
                // size, and StartSplash does nothing.
                ResourceLoader.GetCustomizableBitmap("SplashScreen", out m_pCleanBitmap, out m_bBitmapCustomized);
                if (m_pCleanBitmap != null)
                {
                    m_pInfoBitmap = new Bitmap(m_pCleanBitmap);
                    this.Width = m_pCleanBitmap.Width;
                    this.Height = m_pCleanBitmap.Height;
                }

                this.ShowInTaskbar = false;
                this.FormBorderStyle = FormBorderStyle.None;
                this.StartPosition = FormStartPosition.CenterScreen;
                this.Icon = ResourceCache.ApplicationIcon;

                KeyDown += new KeyEventHandler(this.OnKeyDown_);
                MouseClick += new MouseEventHandler(this.OnMouseClick_);

                SetCopyrightInfo(NativeInterop.Localization.GetString("SplashScreenCopyrightInfo"));
            }
            catch
            {
                // Releases base resources before rethrowing, since a throwing constructor leaves
                // the caller no reference to dispose.
                base.Dispose(true);
                throw;
            }
        }

        #endregion

        #region Public Methods

        public void StartSplash()
        {
            if (m_pInfoBitmap != null)
            {
                if (m_runModally)
                {
                    // The form is made visible only so SetBitmap can apply the image, then hidden
                    // again because ShowDialog refuses a form that is already visible. ShowDialog
                    // then blocks until the form closes.
                    Visible = true;
                    SetBitmap(m_pInfoBitmap);
                    Visible = false;

                    if (m_pOwner != null)
                        ShowDialog(m_pOwner);
                    else
                        ShowDialog();
                }
                else
                {
                    if (m_pOwner != null)
                        Show(m_pOwner);
                    else
                        Show();

                    // Show returns at once, so the bitmap is applied after the window exists
                    // rather than before.
                    SetBitmap(m_pInfoBitmap);
                }
            }
        }

        public void SetOwner(IWin32Window pOwner)
        {
            m_pOwner = pOwner;
        }

        public void SetVersion(int major, int minor, int cycle, int release, int build, string editionString)
        {
            string text = String.Format("{0}.{1}.{2}.{3} ({4})", major, minor, cycle, release, build);

            // A redraw happens only if either string changed. Repeated calls with the same numbers
            // and a null edition therefore draw nothing new.
            if (m_versionString != text || m_editionString != editionString)
            {
                m_versionString = text;
                m_editionString = editionString;

                DrawStrings_();
            }
        }

        public void SetVersion(int major, int minor, int cycle, int release, int build)
        {
            SetVersion(major, minor, cycle, release, build, null);
        }

        public void SetCopyrightInfo(string pString)
        {
            if (m_copyrightInfo != pString)
            {
                m_copyrightInfo = pString;

                DrawStrings_();
            }
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Neither switch is public. The constructor sets both to false, so modal display and
        /// closing by click or Escape must be turned on by a subclass.
        /// </summary>
        protected bool RunModally_
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return this.m_runModally; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { this.m_runModally = value; }
        }

        protected bool CanClickToClose_
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return this.m_canClickToClose; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { this.m_canClickToClose = value; }
        }
        #endregion

        /// <exclude/>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // The finalizer path also calls Destruct_, so the info bitmap is released even
                // when Dispose(true) is never called.
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        #region Private Methods

        private void Destruct_()
        {
            if (m_pInfoBitmap != null)
            {
                m_pInfoBitmap.Dispose();
                m_pInfoBitmap = null;
            }
        }
         
        private void DrawStrings_()
        {
            // Without a clean bitmap nothing is rebuilt and the info bitmap stays as it was.
            if (m_pCleanBitmap != null)
            {
                if (m_pInfoBitmap != null)
                {
                    m_pInfoBitmap.Dispose();
                    m_pInfoBitmap = null;
                }

                // Create an actual bitmap.
                m_pInfoBitmap = new Bitmap(m_pCleanBitmap);

                // Namely, we need a place to draw on.
                Graphics pInfoGraphics = Graphics.FromImage(m_pInfoBitmap);

                // Get the fonts that we need.
                Font pFont = new Font(ResourceCache.AlternateFontFamily, 12.0f, FontStyle.Regular, GraphicsUnit.Pixel); PointF pInfoFontPoint;
                Font pCopyrightFont = new Font(ResourceCache.AlternateFontFamily, 9.0f, FontStyle.Regular, GraphicsUnit.Pixel);

                // Write the version string, if the bitmap was not customized.
                if (!m_bBitmapCustomized)
                {
                    pInfoFontPoint = (PointF)Module1.splashVersionPoint;
                    pInfoGraphics.DrawString(m_versionString, pFont, new SolidBrush(Color.FromArgb(153, 153, 153)), pInfoFontPoint);

                    // Write the edition string, if the above happened and
                    // there is an edition string to write.
                    if (!String.IsNullOrEmpty(m_editionString))
                    {
                        pInfoFontPoint = (PointF)Module1.splashEditionPoint;
                        pInfoGraphics.DrawString(m_editionString, pFont, new SolidBrush(Color.FromArgb(153, 153, 153)), pInfoFontPoint);
                    }

                    // Write the copyright information.
                    pInfoGraphics.DrawString(m_copyrightInfo, pCopyrightFont, new SolidBrush(Color.FromArgb(153, 153, 153)), Module1.splashCopyrightRectangle);
                }
            }
        }

        #endregion

        private void OnKeyDown_(object sender, KeyEventArgs e)
        {
            // Escape closes the form only when CanClickToClose_ is set. Any other key is ignored.
            if (m_canClickToClose)
                if (e.KeyCode == Keys.Escape)
                    this.Close();
        }

        private void OnMouseClick_(object sender, MouseEventArgs e)
        {
            // Any mouse button closes the form under the same flag.
            if (m_canClickToClose)
                this.Close();
        }
    }
}
