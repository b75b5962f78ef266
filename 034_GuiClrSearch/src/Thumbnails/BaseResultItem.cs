/*
 * Holds the image state shared by the thumbnail items: a main image, optionally seeded from a
 * cache, a face image and a load-failure flag, with change notifications raised through ProxyBase.
 */
using GuiClr.App;
using GuiClr.Configs;
using GuiClr.WpfBase;
using System.Windows.Media;

namespace GuiClr.Search.Thumbnails
{
    public abstract class BaseResultItem : ProxyBase, IBaseResultItem
    {
        protected BaseResultItem(ImageSource cachedImage = null)
        {
            m_image = cachedImage;
        }

        public bool ShowFailThumbnailLoading => GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.ShowFailThumbnailLoading);

        public bool ImageLoadFailed
        {
            get => m_bImageLoadFailed;
            set => SetValue_(ref m_bImageLoadFailed, value, () => ImageLoadFailed);
        }

        public bool DisplayFaceImage => FaceImage != null;

        public ImageSource FaceImage
        {
            get => m_faceImage;
            set
            {
                // DisplayFaceImage is derived from FaceImage, so its change is raised by hand
                // after every set.
                SetValue_(ref m_faceImage, value, () => FaceImage);
                RaisePropertyChanged_(() => DisplayFaceImage);
            }
        }

        public ImageSource Image
        {
            get => m_image;
            set
            {
                // HasImage is derived from the image field, so it is raised after every set, even
                // when the image did not change.
                SetValue_(ref m_image, value, () => Image);
                RaisePropertyChanged_(() => HasImage);
            }
        }

        public bool HasImage => m_image != null;

        public virtual void Dispose()
        {
            // Only clears the references; no change notifications are raised here.
            m_image = null;
            m_faceImage = null;
        }

        private ImageSource m_image;
        private ImageSource m_faceImage;
        private bool m_bImageLoadFailed;
    }
}
