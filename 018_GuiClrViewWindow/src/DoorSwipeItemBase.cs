/*
 * Holds one door swipe's user id, names, time and description, all fixed at construction, plus a
 * badge photo that can be filled in later. RequestImage asks the access control manager for the
 * user's photo at a fixed size. The callback converts the returned System.Drawing image to a WPF
 * bitmap, stores it and raises a property change for Image so bound views refresh. Items without a
 * user id never request a photo.
 */
using System;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using GuiClr.App;
using System.Text;
using Localization = EagleClr.Localization;

namespace GuiClr.ViewWindow
{
    public abstract class DoorSwipeItemBase : ProxyBase, IDoorSwipeItem
    {
        private readonly string m_firstName;
        private readonly string m_lastName;
        private ImageSource m_image;
        private readonly DateTime m_dateTime;
        private readonly string m_eventDescription;
        private readonly AccessControlGid m_userId;
        /// <summary>
        /// Width and height passed in the photo request, also exposed through
        /// BadgeImageInitialSize.
        /// </summary>
        private const uint k_badgeImageInitialSize = 120;

        protected DoorSwipeItemBase(AccessControlGid userId, string firstName, string lastName, DateTime dateTime, string eventDescription)
        {
            m_userId = userId;
            m_firstName = firstName;
            m_lastName = lastName;
            m_dateTime = dateTime;
            m_eventDescription = eventDescription;
        }

        protected DoorSwipeItemBase(AccessControlGid userId, string firstName, string lastName, DateTime dateTime, ImageSource image, string eventDescription)
            : this(userId, firstName, lastName, dateTime, eventDescription)
        {
            m_image = image;
        }

        public void RequestImage(IGuiManagerBase guiManager)
        {
            if (m_userId != null)
            {
                guiManager.AccessControlManager.GetIdentityPhoto(m_userId, k_badgeImageInitialSize, k_badgeImageInitialSize, BadgeImageRequestCallback_);
            }
        }

        public string PersonName
        {
            get
            {
                // Joining both names catches null, empty and whitespace-only pairs in one test:
                // null and an empty string give the unknown-identity text, while a first name with
                // a null last name is formatted.
                if (string.IsNullOrWhiteSpace(m_firstName + m_lastName))
                    return Localization.GetString("UnknownIdentity");

                return Localization.GetString("FirstAndLastName") % m_firstName % m_lastName;
            }
        }

        public ImageSource Image
        {
            get
            {
                return m_image;
            }
        }

        public DateTime DateTime
        {
            get
            {
                return m_dateTime;
            }
        }

        public string EventDescription
        {
            get
            {
                return m_eventDescription;
            }
        }

        public AccessControlGid UserId
        {
            get
            {
                return m_userId;
            }
        }

        public uint BadgeImageInitialSize
        {
            get
            {
                return k_badgeImageInitialSize;
            }
        }

        private void BadgeImageRequestCallback_(EagleClr.Error error, System.Drawing.Image profilePhoto)
        {
            // A null photo, whatever the error, leaves the current image unchanged and raises no
            // change notification.
            if (profilePhoto == null)
                return;

            using (var memStream = new MemoryStream())
            {
                // The photo is re-encoded as BMP into memory and rewound so BitmapImage reads it
                // from the start.
                profilePhoto.Save(memStream, System.Drawing.Imaging.ImageFormat.Bmp);
                memStream.Seek(0, SeekOrigin.Begin);

                BitmapImage imageSource = new BitmapImage();
                imageSource.BeginInit();
                // OnLoad makes EndInit decode the whole stream at once, so the bitmap still works
                // after the using block disposes memStream.
                imageSource.CacheOption = BitmapCacheOption.OnLoad;
                imageSource.StreamSource = memStream;
                imageSource.EndInit();
                m_image = imageSource;
            }

            RaisePropertyChanged_(() => Image);
        }
    }
}
