/*
 * Draws a child panel with no stream content: a white background with a centered logo, framed by a
 * yellow border while selected and a thicker alert border while armed. The static constructor
 * scales the normal and armed logos to four widths once for the class, and each size change picks
 * one of them by client size. OnArmedButtonClick_ asks GuiManager.SetArmed to flip the state;
 * while armed, the panel ignores close requests and drag-and-drop and reports IsEmpty as false.
 * Disposal disarms the panel, unhooks the permission handler, and disposes its toolbar and armed
 * button before the base panel is disposed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using GuiClr.Base;
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;

namespace GuiClr.App
{
    public partial class EmptyChildPanel : ChildPanel
    {
        #region ms_pArmedEnableBmp

        /// <summary>
        /// A 22x22 overlay of the AlarmActive image with a normal border, built once in the static
        /// constructor and shared by all instances.
        /// </summary>
        private static Bitmap ms_pArmedEnableBmp;

        #endregion

        #region ms_pArmedEnableHotBmp

        /// <summary>
        /// The same AlarmActive overlay, drawn with the hot border state.
        /// </summary>
        private static Bitmap ms_pArmedEnableHotBmp;

        #endregion

        #region ms_pArmedDisableBmp

        /// <summary>
        /// A 22x22 overlay of the AlarmInactive image with a normal border, built once in the
        /// static constructor.
        /// </summary>
        private static Bitmap ms_pArmedDisableBmp;

        #endregion

        #region ms_pArmedDisableHotBmp

        /// <summary>
        /// The AlarmInactive overlay, drawn with the hot border state.
        /// </summary>
        private static Bitmap ms_pArmedDisableHotBmp;

        #endregion

        // select different size JPG, when the panel's size is close to image size, to avoid transparent
        private enum LogoSize_t
        {
            /// <summary>
            /// Each member maps to the pixel width that the static constructor passes to
            /// CreateBackgroundImage_ for that entry; the height follows the source aspect ratio.
            /// </summary>
            LogoSize400,
            LogoSize528,
            LogoSize800,
            LogoSize1600
        }

        #region m_sBackgroundLogoMap

        /// <summary>
        /// Normal logos keyed by size, filled with all four entries by the static constructor;
        /// every entry is null when the ImagePanelLogo resource loads as null, because
        /// CreateBackgroundImage_ returns null for a null input.
        /// </summary>
        private static Dictionary<LogoSize_t, Bitmap> m_sBackgroundLogoMap = new Dictionary<LogoSize_t, Bitmap>();

        #endregion

        #region m_sBackgroundAlarmMap

        /// <summary>
        /// Armed counterpart of m_sBackgroundLogoMap, built from ImagePanelArmedLogo and chosen
        /// instead of it while Armed is true.
        /// </summary>
        private static Dictionary<LogoSize_t, Bitmap> m_sBackgroundAlarmMap = new Dictionary<LogoSize_t, Bitmap>();

        #endregion

        #region m_pBackgroundBitmap

        /// <summary>
        /// The logo chosen for this panel; it refers to a bitmap in one of the static maps shared
        /// by all panels, so this instance must not dispose it. OnPaint draws no image while it is
        /// null.
        /// </summary>
        private Bitmap m_pBackgroundBitmap;

        #endregion

        #region m_pToolbar

        /// <summary>
        /// Disposed and set to null in Destruct_.
        /// </summary>
        private ChildPanelToolbar m_pToolbar;

        #endregion

        #region m_pArmedButton

        /// <summary>
        /// Disposed and set to null in Destruct_, after the toolbar.
        /// </summary>
        private Base.Controls.WindowlessBitmapButton m_pArmedButton;

        #endregion

        #region m_bArmed

        /// <summary>
        /// Backing value for Armed and, negated, for IsEmpty.
        /// </summary>
        private bool m_bArmed;

        #endregion

        #region m_pUserRightsVC

        /// <summary>
        /// Used in Destruct_ to remove the armedPanels permission handler when the armedTiles
        /// capability is present.
        /// </summary>
        private UserRightsVC m_pUserRightsVC;

        #endregion

        #region ~EmptyChildPanel()

        /// <summary>
        /// Destruct instance of the class.
        /// </summary>
        private void Destruct_()
        {
            // Disarms through GuiManager first, while the rest of the panel's state is still
            // intact.
            if (Armed)
            {
                GuiManager.Instance.SetArmed(this, false);
            }

            // The handler is removed only under the armedTiles capability; m_pUserRightsVC is
            // dereferenced here, so it must be set whenever that capability holds.
            if (GuiManager.Instance.HasCap(AppCaps_t.armedTiles))
            {
                m_pUserRightsVC.PermissionChanged[Permission_t.armedPanels]                   -= OnArmedPanelsEnabled_;
            }

            // The null checks, together with clearing both fields afterward, keep a repeated call
            // from disposing the toolbar or the button twice.
            if (m_pToolbar != null)
            {
                m_pToolbar.Dispose();
            }
            m_pToolbar                      = null;
            
            if (m_pArmedButton != null)
            {
                m_pArmedButton.Dispose();
            }
            m_pArmedButton                  = null;
        }

        #endregion

        #region static EmptyChildPanel()

        /// <summary>
        /// Builds the shared bitmaps once for the class. Each source logo is scaled to four widths
        /// and then disposed; this leaves the map entries intact because each entry is a new bitmap
        /// or a Clone, not the loaded object.
        /// </summary>
        static EmptyChildPanel()
        {
            Bitmap pBackgroundLogo = ResourceLoader.GetCustomizableBitmap("ImagePanelLogo");
            // The width passed here is the exact width of the stored bitmap; only the height
            // depends on the logo's aspect ratio.
            m_sBackgroundLogoMap[LogoSize_t.LogoSize400]  = CreateBackgroundImage_(pBackgroundLogo, 400);
            m_sBackgroundLogoMap[LogoSize_t.LogoSize528]  = CreateBackgroundImage_(pBackgroundLogo, 528);
            m_sBackgroundLogoMap[LogoSize_t.LogoSize800]  = CreateBackgroundImage_(pBackgroundLogo, 800);
            m_sBackgroundLogoMap[LogoSize_t.LogoSize1600] = CreateBackgroundImage_(pBackgroundLogo, 1600);
            // The loaded source can be null, and CreateBackgroundImage_ has then already stored
            // null for all four sizes.
            if (pBackgroundLogo != null)
            {
                pBackgroundLogo.Dispose();
            }

            Bitmap pBackgroundAlarm = ResourceLoader.GetCustomizableBitmap("ImagePanelArmedLogo");
            m_sBackgroundAlarmMap[LogoSize_t.LogoSize400]  = CreateBackgroundImage_(pBackgroundAlarm, 400);
            m_sBackgroundAlarmMap[LogoSize_t.LogoSize528]  = CreateBackgroundImage_(pBackgroundAlarm, 528);
            m_sBackgroundAlarmMap[LogoSize_t.LogoSize800]  = CreateBackgroundImage_(pBackgroundAlarm, 800);
            m_sBackgroundAlarmMap[LogoSize_t.LogoSize1600] = CreateBackgroundImage_(pBackgroundAlarm, 1600);
            if (pBackgroundAlarm != null)
            {
                pBackgroundAlarm.Dispose();
            }

            // Armed-button images combine the AlarmActive or AlarmInactive icon with a normal or
            // hot border, all at 22x22 pixels.
            ms_pArmedEnableBmp     = DrawHelper.CreateOverlayBitmap(22, 22, ResourceLoader.GetBitmap("AlarmActive"),    BorderState_t.Normal);
            ms_pArmedEnableHotBmp  = DrawHelper.CreateOverlayBitmap(22, 22, ResourceLoader.GetBitmap("AlarmActive"),    BorderState_t.Hot);
            ms_pArmedDisableBmp    = DrawHelper.CreateOverlayBitmap(22, 22, ResourceLoader.GetBitmap("AlarmInactive"),  BorderState_t.Normal);
            ms_pArmedDisableHotBmp = DrawHelper.CreateOverlayBitmap(22, 22, ResourceLoader.GetBitmap("AlarmInactive"),  BorderState_t.Hot);
        }

        #endregion

        #region +EmptyChildPanel()

        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        public EmptyChildPanel()
        {
            // If Construct_ throws, the base panel is disposed before the rethrow so the partly
            // built control is released; base.Dispose is called directly, so this class's Dispose
            // override and Destruct_ do not run.
            try
            {
                Construct_();
            }
            catch (Exception)
            {
                base.Dispose(true);
                throw;
            }
        }

        #endregion

        #region +Clone() : override

        /// <summary>
        /// Builds a new panel through the public constructor; no field of this instance, such as
        /// the armed flag, is copied.
        /// </summary>
        public override ChildPanel Clone()
        {
            ChildPanel pPanel       = new EmptyChildPanel();
            return pPanel;
        }

        #endregion

        #region +IsEmpty : override

        /// <summary>
        /// An armed panel reports IsEmpty as false.
        /// </summary>
        public override bool IsEmpty
        {
            get
            {
                return m_bArmed == false;
            }
        }
        #endregion

        #region +Armed : override

        public override bool Armed
        {
            get
            {
                return m_bArmed;
            }
        }
        #endregion

        #region #OnSelectPanel_() : override

        /// <summary>
        /// Selection goes through GuiManager's SelectionManager rather than being set locally.
        /// </summary>
        protected override void OnSelectPanel_()
        {
            GuiManager.Instance.SelectionManager.SelectChildPanel(this);
        }

        #endregion

        #region #OnSelectedChanged_() : override

        /// <summary>
        /// Repaints so the yellow selection border appears or disappears at once.
        /// </summary>
        protected override void OnSelectedChanged_()
        {
            base.OnSelectedChanged_();
            Invalidate();
        }

        #endregion

        #region #OnClose_() : override

        /// <summary>
        /// Close requests on an armed panel are ignored until it is disarmed.
        /// </summary>
        protected override void OnClose_()
        {
            if (Armed == false )
            {
                base.OnClose_();
            }
        }

        #endregion

        #region #OnSizeChanged(..)

        /// <summary>
        /// Picks the logo size again for the new client size; UpdateBackgroundBitmap_ also
        /// invalidates, so a repaint follows.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            UpdateBackgroundBitmap_();
        }

        #endregion

        #region #OnPaint(..)

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics  pGraphics     = e.Graphics;

            // The panel is cleared to white before any border or logo is drawn.
            Color     backColor     = System.Drawing.Color.White;
            pGraphics.Clear(backColor);

            Rectangle rectangle     = ClientRectangle;
            // Borders nest inward. Selection adds three yellow rings and shrinks the area by 3 on
            // each side, arming adds four alert rings inside that and shrinks it by 4, and
            // otherwise one ControlDark ring shrinks it by 1. For a 200x100 panel that is both
            // selected and armed, the logo area is 186x86 at offset (7,7).
            if (Selected || Armed)
            {
                if (Selected)
                {
                    Pen pen = System.Drawing.Pens.Yellow;
                    // Drawing errors are swallowed so that a failed border still lets the logo be
                    // drawn.
                    try
                    {
                        // Width - 1 and Height - 1 keep the right and bottom edges inside the
                        // area, because DrawRectangle covers one pixel beyond the given size; each
                        // inner ring moves in 1 pixel and loses 2 in size.
                        pGraphics.DrawRectangle(pen, rectangle.Left, rectangle.Top, rectangle.Width - 1, rectangle.Height - 1);
                        pGraphics.DrawRectangle(pen, rectangle.Left + 1, rectangle.Top + 1, rectangle.Width - 3, rectangle.Height - 3);
                        pGraphics.DrawRectangle(pen, rectangle.Left + 2, rectangle.Top + 2, rectangle.Width - 5, rectangle.Height - 5);
                    }
                    catch (Exception)
                    {
                    }

                    // A negative inflate shrinks each side by 3, matching the three rings just
                    // drawn.
                    rectangle.Inflate(new Size(-3, -3));
                }

                if (Armed)
                {
                    try
                    {
                        // Four alert rings, drawn inside any selection rings, make the armed frame
                        // thicker than the selection frame.
                        pGraphics.DrawRectangle(ChildPanel.ms_pAlertPen, rectangle.Left, rectangle.Top, rectangle.Width - 1, rectangle.Height - 1);
                        pGraphics.DrawRectangle(ChildPanel.ms_pAlertPen, rectangle.Left + 1, rectangle.Top + 1, rectangle.Width - 3, rectangle.Height - 3);
                        pGraphics.DrawRectangle(ChildPanel.ms_pAlertPen, rectangle.Left + 2, rectangle.Top + 2, rectangle.Width - 5, rectangle.Height - 5);
                        pGraphics.DrawRectangle(ChildPanel.ms_pAlertPen, rectangle.Left + 3, rectangle.Top + 3, rectangle.Width - 7, rectangle.Height - 7);
                    }
                    catch (Exception)
                    {
                    }

                    rectangle.Inflate(new Size(-4, -4));
                }
            }
            else
            {
                // The unselected, unarmed panel gets a single system ControlDark outline.
                pGraphics.DrawRectangle(System.Drawing.SystemPens.ControlDark, rectangle.Left, rectangle.Top, rectangle.Width - 1, rectangle.Height - 1);

                rectangle.Inflate(new Size(-1, -1));
            }

            // Without a chosen logo, nothing more is drawn and base.OnPaint is not called either.
            if (m_pBackgroundBitmap != null)
            {
                // default to width
                double windowAspect = (float)rectangle.Width  / (float)rectangle.Height;
                // The two aspect ratios decide which side of the remaining area limits the logo,
                // so the logo keeps its proportions and is centered on the other axis.
                double bmapAspect   = (float)m_pBackgroundBitmap.Width  / (float)m_pBackgroundBitmap.Height;

                Rectangle pTarget    = rectangle;
                // Example: with a 2:1 logo, a 100x100 area takes this branch, giving height 100 /
                // 2 = 50 and offsetY = (100 - 50) / 2 = 25, while a 300x100 area takes the else
                // branch, giving width 100 * 2 = 200 and offsetX = (300 - 200) / 2 = 50.
                if (bmapAspect > windowAspect)
                {
                    // window is more square than bitmap; width constrained, need to vertically center
                    pTarget.Height      = (int)((float)pTarget.Width / bmapAspect);

                    int offsetY         = (rectangle.Height - pTarget.Height) / 2;
                    pTarget.Y           = pTarget.Y + offsetY;
                }
                else
                {
                    // window is more wide than bitmap; height constrained, need to eh, offset
                    pTarget.Width       = (int)((float)pTarget.Height * bmapAspect);

                    int offsetX         = (rectangle.Width - pTarget.Width) / 2;
                    pTarget.X           = pTarget.X + offsetX;
                }

                // The shared bitmap is scaled into pTarget at draw time, so one stored size serves
                // a range of panel sizes.
                pGraphics.DrawImage(m_pBackgroundBitmap, pTarget);

                // base.OnPaint runs after the logo and only in this branch, so base drawing lands
                // on top of the image.
                base.OnPaint(e);
            }
        }

        #endregion

        #region #OnClick(..) : override

        /// <summary>
        /// A click anywhere on the panel selects it, after the base click handling has run.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            SelectPanel();
        }

        #endregion

        #region #OnDragEnter(..) : override

        /// <summary>
        /// While armed, the base drag-enter handling is skipped.
        /// </summary>
        protected override void OnDragEnter(DragEventArgs e)
        {
            if (Armed == false)
            {
                base.OnDragEnter(e);
            }
        }

        #endregion

        #region #OnDragDrop(..) : override

        /// <summary>
        /// While armed, the base drop handling is skipped, so nothing dropped is passed on.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs e)
        {
            if (Armed == false)
            {
                base.OnDragDrop(e);
            }
        }
        #endregion

        #region -OnArmedButtonClick_()

        /// <summary>
        /// Requests the opposite of the current Armed value from GuiManager.SetArmed; m_bArmed
        /// itself is not written here.
        /// </summary>
        private void OnArmedButtonClick_()
        {
            if (Armed == false)
            {
                GuiManager.Instance.SetArmed( this, true );
            }
            else
            {
                GuiManager.Instance.SetArmed( this, false );
            }
        }

        #endregion

        #region -UpdateBackgroundBitmap_()

        /// <summary>
        /// Update source background bitmap scaling,
        /// using a pretier bitmap for larger images,
        /// since the background is otherwise transparent.
        /// </summary>
        private void UpdateBackgroundBitmap_()
        {
            // Each tier picks the bitmap one step below its bound: sizes up to 528 use the 400
            // image, up to 800 use 528, up to 1600 use 800, and anything larger uses 1600. Both
            // width and height must fit a bound, so a 600x400 panel gets LogoSize528 and a 900x300
            // panel gets LogoSize800.
            LogoSize_t         bmpSize      = LogoSize_t.LogoSize400;
            if (ClientSize.Width       <= 1600 && ClientSize.Height <= 1600)
            {
                if (ClientSize.Width   <=  800 && ClientSize.Height <=  800)
                {
                    if (ClientSize.Width <= 528 && ClientSize.Height <=  528)
                    {
                        bmpSize = LogoSize_t.LogoSize400;
                    }
                    else
                    {
                        bmpSize = LogoSize_t.LogoSize528;
                    }
                }
                else
                {
                    bmpSize = LogoSize_t.LogoSize800;
                }
            }
            else            
            {
                bmpSize = LogoSize_t.LogoSize1600;
            }
            
            // The value of Armed at the time of the call decides between the alarm map and the
            // normal map; the bitmap is shared, not copied.
            m_pBackgroundBitmap     = Armed ? m_sBackgroundAlarmMap[bmpSize] : m_sBackgroundLogoMap[bmpSize];

            // Invalidates so the new choice is painted even when the size change alone would not
            // repaint.
            Invalidate( );
        }
        #endregion

        #region -CreateBackgroundImage_()

        /// <summary>
        /// Scale input bitmap to width, while maintaining original aspect ratio.
        /// </summary>
        private static Bitmap CreateBackgroundImage_(Bitmap pBitmap, int width)
        {
            // A null source yields null, and a source already at the target width is cloned
            // without scaling; any non-null result is a bitmap separate from pBitmap, which the
            // caller may dispose afterward.
            if (pBitmap != null && pBitmap.Width != width)
            {
                // Example: a 1000x500 source at width 400 has aspect 2.0, so the height is
                // (int)(400 / 2.0) = 200 and the result is 400x200; the int cast drops any
                // fractional height.
                double     aspectRatio   = (double)pBitmap.Width / pBitmap.Height;
                int        height        = (int)((double)width / aspectRatio);
                Bitmap     bitmap        = new Bitmap(width, height);
                Graphics   graphics      = Graphics.FromImage(bitmap);
                if (graphics != null)
                {
                    graphics.PageUnit           = GraphicsUnit.Pixel;
                    // High-quality bicubic resampling keeps the rescaled logo smooth, and the
                    // Graphics is disposed right after the single draw.
                    graphics.InterpolationMode  = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    graphics.DrawImage(pBitmap, 0, 0, width, height);
                    graphics.Dispose();
                }
                return bitmap;
            }
            else
            {
                return pBitmap != null ? ((Bitmap)pBitmap.Clone()) : null;
            }
        }
        #endregion

        #region Dispose : override

        /// <summary>
        /// The disposing branch runs Destruct_ and then base Dispose, with the base call placed in
        /// finally so it runs even if teardown throws. The finalizer branch only disposes the base.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose( true );
                }
            }
            else
            {
                // The finalizer path skips Destruct_, since that method touches GuiManager and
                // other managed objects that must not be used during finalization.
                base.Dispose( false );
            }
        }
        #endregion
    }
}
