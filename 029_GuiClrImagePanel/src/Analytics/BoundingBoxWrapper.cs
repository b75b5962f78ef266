/*
 * Links one typed render info to a BoundingBox element and an optional text label for the overlay
 * view. Assigning RenderInfo moves the PropertyChanged subscription to the new info, and any
 * property change reruns UpdateBoundingBox, so the element follows the info's state.
 * UpdateBoundingBox_ builds the label here; derived wrappers override it, call the base, and then
 * set the box rectangle and style.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.ImagePanel.Analytics
{
    public abstract class BoundingBoxWrapper<TRenderInfo> : IBoundingBoxWrapper where TRenderInfo : IBoundingBoxRenderInfo
    {
        public BoundingBox BoundingBox { get; } = new BoundingBox();

        public BoundingBoxWrapper(BoundingBoxOverlayView overlayView)
        {
            m_overlayView = overlayView;
            // Read once here; the overlay view creates wrappers from its BoundingBoxesChanged
            // handler, which is attached only once such a context is set.
            m_overlayDataContext = overlayView.DataContext as BoundingBoxOverlay;
        }

        public IBoundingBoxRenderInfo GenericRenderInfo => RenderInfo;
        public TextBlock Text { get; protected set; }

        public TRenderInfo RenderInfo
        {
            get { return m_renderInfo; }
            set
            {
                // Detaching first stops a replaced info from driving this wrapper.
                if (m_renderInfo != null)
                    m_renderInfo.PropertyChanged -= OnRenderInfoPropertyChanged_;

                m_renderInfo = value;

                if (m_renderInfo != null)
                    m_renderInfo.PropertyChanged += OnRenderInfoPropertyChanged_;
            }
        }

        public void UpdateBoundingBox(IBoundingBoxRenderInfo renderInfo)
        {
            // An info of another type, or null, is ignored and leaves the current state unchanged.
            if (renderInfo is TRenderInfo)
            {
                RenderInfo = (TRenderInfo)renderInfo;
                UpdateBoundingBox_();
            }
        }

        protected virtual void UpdateBoundingBox_()
        {
            // Each update with text makes a fresh TextBlock placed under the box, aligned to its
            // left edge; empty or null text clears the label.
            if (!string.IsNullOrEmpty(RenderInfo.Text))
            {
                var style = m_overlayView.FindResource(k_textStyle) as Style;
                Text = new TextBlock()
                {
                    Text = RenderInfo.Text,
                    Style = style
                };
                Canvas.SetTop(Text, RenderInfo.Box.Bottom);
                Canvas.SetLeft(Text, RenderInfo.Box.Left);
            }
            else
                Text = null;
        }

        void OnRenderInfoPropertyChanged_(object sender, PropertyChangedEventArgs args)
        {
            // Reruns the full update with the sender as the new info.
            UpdateBoundingBox(sender as IBoundingBoxRenderInfo);
        }

        protected BoundingBoxOverlayView m_overlayView;
        protected BoundingBoxOverlay m_overlayDataContext;
        protected TRenderInfo m_renderInfo;
        protected static readonly string k_textStyle = "ImagePanelOverlayTextBlockNoDropShadowStyle";
    }
}
