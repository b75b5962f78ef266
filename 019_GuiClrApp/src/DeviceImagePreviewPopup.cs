/*
 * Shows a callout popup with a preview image of a device. Opening the popup requests a 200 by 200
 * image for the device named by Gid, using the Live and Roi settings. The request callback shows
 * either the bitmap or a "disconnected" template. It then shifts the popup by half the content
 * size so the content centres along the side it is placed on. Closing cancels and releases the
 * request object created on open and disposes the content's children, so m_imageRequestVC lives
 * only between OnOpened and OnClosed.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using GuiClr.Controls;
using GuiClr.Utils;
using Owl;
using Telerik.Windows.Controls;

namespace GuiClr.App
{
    public class DeviceImagePreviewPopup : CalloutPopup
    {
        public DeviceImagePreviewPopup() : base()
        {
        }

        /// <summary>
        /// Passed straight into the image request each time the popup opens; changing it while open
        /// has no effect until the next open.
        /// </summary>
        public static readonly DependencyProperty LiveProperty = DependencyProperty.Register("Live", typeof(bool), typeof(DeviceImagePreviewPopup), new UIPropertyMetadata(false));

        public bool Live
        {
            get => (bool) GetValue(LiveProperty);
            set => SetValue(LiveProperty, value);
        }

        public static readonly DependencyProperty GidProperty = DependencyProperty.Register("Gid", typeof(Gid), typeof(DeviceImagePreviewPopup), new UIPropertyMetadata(null));

        public Gid Gid
        {
            get => (Gid) GetValue(GidProperty);
            set => SetValue(GidProperty, value);
        }

        /// <summary>
        /// Defaults to the unit rectangle (0,0)-(1,1) and is wrapped in a RectilinearRoiGeometry
        /// for the request.
        /// </summary>
        public static readonly DependencyProperty RoiProperty = DependencyProperty.Register("Roi", typeof(Rect), typeof(DeviceImagePreviewPopup), new UIPropertyMetadata(new Rect(0.0, 0.0, 1.0, 1.0)));

        public Rect Roi
        {
            get => (Rect) GetValue(RoiProperty);
            set => SetValue(RoiProperty, value);
        }

        protected override void OnOpened(EventArgs e)
        {
            UpdateTarget_();

            // A null Gid, or one that is not a DeviceGid, makes no request, so the content stays
            // as it was and m_imageRequestVC stays null.
            DeviceGid gid = Gid as DeviceGid;

            if (gid == null)
                return;

            // A new request object is made on each open; its reference count is raised here and
            // lowered again in OnClosed.
            m_imageRequestVC = new ImageRequestVC();
            m_imageRequestVC.IncreaseRefCount();
            m_imageRequestVC.RequestImage(ImageRequested_, gid, k_imageWidth, k_imageHeight, DateTime.Now, new DateTime(), new DateTime(), new DateTime(), Live, false, true, new RectilinearRoiGeometry(Roi));
        }

        protected override void OnClosed(EventArgs e)
        {
            // The null-conditional calls cover a close after an open that made no request.
            m_imageRequestVC?.CancelRequests();
            m_imageRequestVC?.DecreaseRefCount();
            m_imageRequestVC = null;

            if (Content is FrameworkElement fe)
                ControlOps.DisposeChildren(fe);

            base.OnClosed(e);
        }

        /// <summary>
        /// Result callback for the image request; a null result or one with no bitmap shows the
        /// disconnected template instead of an image.
        /// </summary>
        private void ImageRequested_(RequestImage requestImage)
        {
            double height = 0.0;
            double width = 0.0;
            if (requestImage == null || requestImage.bitmapSource == null)
            {
                // This creates a new instance of the image (so we don't get any disposeds)
                var template = TryFindResource("DeviceImagePreviewDisconnectedTemplate") as DataTemplate;
                // If the template resource is missing, the method returns and leaves both the
                // content and the offsets unchanged.
                if (template == null)
                    return;
                var cont = template.LoadContent();
                // Only a FrameworkElement root gives a size; otherwise width and height stay 0 and
                // the offset covers just the padding.
                if (cont is FrameworkElement fe)
                {
                    height = fe.Height;
                    width = fe.Width;
                }
                Content = cont;
            }
            else
            {
                System.Windows.Controls.Image image = new System.Windows.Controls.Image
                {
                    Source = requestImage.bitmapSource
                };
                height = requestImage.bitmapSource.Height;
                width = requestImage.bitmapSource.Width;
                Content = image;
            }

            // For example, with top and bottom padding of 5 and a 200-high image, VerticalOffset
            // becomes -(5+5+200)/2 = -105.
            if (Placement == System.Windows.Controls.Primitives.PlacementMode.Left || Placement == System.Windows.Controls.Primitives.PlacementMode.Right)
                VerticalOffset = -(Padding.Top + Padding.Bottom + height) / 2;

            if (Placement == System.Windows.Controls.Primitives.PlacementMode.Top || Placement == System.Windows.Controls.Primitives.PlacementMode.Bottom)
                HorizontalOffset = -(Padding.Left + Padding.Right + width) / 2;
        }

        private const int k_imageWidth = 200;
        private const int k_imageHeight = 200;

        private ImageRequestVC m_imageRequestVC;
    }
}
