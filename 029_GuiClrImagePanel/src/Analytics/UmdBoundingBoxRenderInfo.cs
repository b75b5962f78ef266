/*
 * Render data for a Umd box whose icon shows only while the box is selected, with id and rareness
 * as debug text.
 */
using System.Windows;
using GuiClr.App;
using GuiClr.Utils;

namespace GuiClr.ImagePanel.Analytics
{
    public class UmdBoundingBoxRenderInfo : BoundingBoxRenderInfo<UmdBoundingBoxInfo>, IShowIcon
    {
        public UmdBoundingBoxRenderInfo(IBoundingBoxOverlay boundingBoxOverlay, UmdBoundingBoxInfo boxInfo,
            Rect transformedBox) : base(boundingBoxOverlay, boxInfo, transformedBox)
        {
            // The debug text joins id and rareness; for example, Id 7 and Rareness 42 give "7
            // 42%".
            this.Text = m_overlay.IsDebugOverlayEnabled ? $"{this.DerivedBoxInfo.Id} {this.DerivedBoxInfo.Rareness}%" : null;
        }

        /// <summary>
        /// Starts false, so the icon stays hidden until Select is called.
        /// </summary>
        private bool m_bShowIcon;
        public virtual bool ShowIcon
        {
            get => m_bShowIcon;
            set => SetValue_(ref m_bShowIcon, value, nameof(ShowIcon));
        }

        /// <summary>
        /// Selection drives the icon: selecting shows it and unselecting hides it.
        /// </summary>
        public override void Select()
        {
            base.Select();
            ShowIcon = true;
        }

        public override void Unselect()
        {
            base.Unselect();
            ShowIcon = false;
        }
    }
}
