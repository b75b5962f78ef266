/*
 * Marker base types: BaseMarker holds id, device, time, colour and size as plain virtual
 * properties, and the two subclasses add either text or a bitmap.
 */
using System.Windows;
using System.Windows.Media;

namespace GuiClr.App {
    public abstract class BaseMarker : GuiClr.ProxyBase {
        public virtual int Id { get; set; }
        public virtual DeviceGid Device { get; set; }
        public virtual System.DateTime Time { get; set; }
        public virtual Color Colour { get; set; }
        public virtual Size Size { get; set; }
    }

    public class TextMarker : BaseMarker {
        public string Text { get; set; }
    }

    public class ImageMarker : BaseMarker {
        public System.Drawing.Bitmap Image {
            get { return m_image; }
            set { SetValue_(ref m_image, value, () => Image); }
        }

        /// <summary>
        /// HasImage is derived from Image, so it turns false as soon as Image is set to null.
        /// </summary>
        public bool HasImage {
            get { return Image != null; }
        }

        private System.Drawing.Bitmap m_image;
    }
}
