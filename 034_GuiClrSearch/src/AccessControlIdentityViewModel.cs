using System;
using System.Windows.Media;

namespace GuiClr.Search
{
    using System.Drawing;
    using System.IO;
    using System.Windows.Media.Imaging;

    using EagleClr;

    using GuiClr.App;

    /// <summary>
    /// Wraps an access-control identity for the UI. The names are forwarded from the model, and the
    /// photo is fetched lazily.
    /// </summary>
    public class AccessControlIdentityViewModel : ProxyBase, IDisposable, ICloneable
    {
        /// <summary>
        /// The image source.
        /// </summary>
        private ImageSource m_image;

        /// <summary>
        /// The instance of GuiManager.
        /// </summary>
        private IGuiManagerBase m_guiManager;

        /// <summary>
        /// The access control identity model.
        /// </summary>
        private AccessControlIdentity m_identityModel;

        /// <summary>
        /// The initial height and width for the identity photo.
        /// </summary>
        private const uint k_badgeImageInitialSize = 120;

        /// <summary>
        /// Uses the application-wide GuiManager; the second overload takes a manager directly.
        /// </summary>
        public AccessControlIdentityViewModel(AccessControlIdentity identity)
            : this(identity, GuiManager.Instance)
        {
        }

        public AccessControlIdentityViewModel(AccessControlIdentity identity, IGuiManagerBase guiManager)
        {
            this.m_identityModel = identity;
            this.m_guiManager = guiManager;
        }

        /// <summary>
        /// Gets the unique identifier of the badge/identity.
        /// </summary>
        public AccessControlGid Id
        {
            get
            {
                return this.m_identityModel.Id;
            }
        }

        /// <summary>
        /// Gets the identity's last name
        /// </summary>
        public string LastName
        {
            get { return this.m_identityModel.LastName; }
        }

        /// <summary>
        /// Gets the identity's name
        /// </summary>
        public string Name
        {
            get { return this.m_identityModel.Name; }
        }

        /// <summary>
        /// Gets the identity's first name
        /// </summary>
        public string FirstName
        {
            get { return this.m_identityModel.FirstName; }

        }

        /// <summary>
        ///  Get and set the photo displayed in UI.
        /// </summary>
        public ImageSource Image
        {
            get
            {
                // The first read starts an asynchronous fetch and returns null. The callback then
                // sets Image and raises a change so bindings read it again. Until a photo arrives,
                // every read sends another request, because m_image stays null, and a null photo
                // leaves it null.
                if (this.m_image == null)
                {
                    // Requests the photo as a 120x120 image.
                    this.m_guiManager.AccessControlManager.GetIdentityPhoto(this.Id, k_badgeImageInitialSize, k_badgeImageInitialSize, this.ImageRequestCallback_);
                    return null;
                }
                return this.m_image;
            }

            private set
            {
                this.SetValue_(ref this.m_image, value, (() => this.Image));
            }
        }

        /// <summary>
        /// Callback for the identity photo request.
        /// </summary>
        /// <param name="error">The request error.</param>
        /// <param name="profilephoto">The identity photo.</param>
        private void ImageRequestCallback_(Error error, Image profilephoto)
        {
            if (profilephoto == null)
            {
                return;
            }

            using (MemoryStream memory = new MemoryStream())
            {
                // Converts the System.Drawing image into a WPF BitmapImage by encoding it to BMP
                // in memory and rewinding the stream for the decoder.
                profilephoto.Save(memory, System.Drawing.Imaging.ImageFormat.Bmp);
                memory.Seek(0, SeekOrigin.Begin);

                var image = new BitmapImage();
                image.BeginInit();
                // OnLoad decodes the whole stream during EndInit, so the image stays usable after
                // the using block disposes the stream.
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = memory;
                image.EndInit();

                this.Image = image;
            }
        }

        public void Dispose()
        {
            // After disposal, a read of Image while no photo is loaded would use the null manager.
            this.m_guiManager = null;
        }

        public object Clone()
        {
            // The copy shares the same identity model and manager, but its photo is fetched again,
            // since the cached image is not copied.
            return new AccessControlIdentityViewModel(this.m_identityModel, this.m_guiManager);
        }
    }
}
