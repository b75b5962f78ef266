/*
 * Base for the per-kind render infos: it pairs one typed box info from the app with its rectangle,
 * already transformed for the view, and with the overlay that owns it. By default a box is
 * visible, not interactable and unlabelled, and Select and Unselect do nothing.
 */
using System.ComponentModel;
using System.Windows;

namespace GuiClr.ImagePanel.Analytics
{
    public abstract class BoundingBoxRenderInfo<T>
        : ProxyBase, IBoundingBoxRenderInfo, INotifyPropertyChanged where T : App.IBoundingBoxInfo
    {
        public BoundingBoxRenderInfo(IBoundingBoxOverlay boundingBoxOverlay, T boxInfo, Rect transformedBox)
            : base()
        {
            m_overlay = boundingBoxOverlay;
            DerivedBoxInfo = boxInfo;
            Box = transformedBox;
        }

        public virtual bool IsVisible { get; set; } = true;
        public virtual T DerivedBoxInfo { get; }
        /// <summary>
        /// Exposes the typed info through the non-generic interface that the overlay and the view
        /// use.
        /// </summary>
        public virtual App.IBoundingBoxInfo GenericBoxInfo => DerivedBoxInfo;
        public virtual Rect Box { get; }
        public virtual string Text { get; protected set; }
        public virtual bool IsInteractable { get; }
        public virtual void Select() { }
        public virtual void Unselect() { }
        /// <summary>
        /// Derived classes read overlay settings through this, such as the debug and confidence
        /// display flags.
        /// </summary>
        protected IBoundingBoxOverlay m_overlay;
    }
}
