/*
 * Backs a form that adds a face identity to a watch list, exposing the reference image, name,
 * description and a watch list picker as dependency properties for binding. One constructor takes
 * an image that is already loaded. The other asks the image request service for a crop of a
 * device's picture at a given time and region, and fills in the image when ImageRequested_ is
 * called back. Face and TargetWatchList package the entered values for the caller. Closed must be
 * called when the form closes, so that the watch list proxy and its directory view are disposed.
 */
using System;
using GuiClr.App;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using GuiClr.Controls;
using GuiClr.Iotas;
using GuiClr.Bookmarks;

namespace GuiClr.Forms
{
    public class IdentityWatchListOptions : DependencyObject, IIdentityWatchListOptions, IClosable
    {
        #region Member Methods

        public IdentityWatchListOptions(ImageSource refImage, ClusterGid cluster)
        {
            ReferenceImage = refImage;
            ShowLoadFailure = refImage == null;
            ShowProgressBar = false;
            IdentityWatchLists = new IdentityWatchListProxy(cluster, new DialogService());
        }

        /// <summary>
        /// The progress bar keeps its registered default of true until ImageRequested_ runs.
        /// </summary>
        public IdentityWatchListOptions(DeviceGid device, Rect roi, DateTime timestamp)
        {
            m_refDevice = device;
            m_refRoi = roi;
            m_refTimestamp = timestamp;

            if (m_imageRequestVC != null)
            {
                // Asks for the picture at timestamp, cut to the stored region, with width and
                // height both capped by the same configured watch list upload size in pixels; the
                // result arrives in ImageRequested_.
                m_imageRequestVC.RequestImage(
                    ImageRequested_,
                    m_refDevice,
                    (UInt32)GuiManager.Instance.ConfigItemManager.GetIntConfigItem(Configs.ConfigItemNames.WatchListImageUploadMaxSizePx),
                    (UInt32)GuiManager.Instance.ConfigItemManager.GetIntConfigItem(Configs.ConfigItemNames.WatchListImageUploadMaxSizePx),
                    timestamp,
                    new DateTime(),
                    new DateTime(),
                    new DateTime(),
                    false,
                    true,
                    true,
                    roiGeometry: new RectilinearRoiGeometry(m_refRoi),
                    objectType: 0u
                );
            }

            // The watch list picker is bound to the cluster that the device belongs to.
            IdentityWatchLists = new IdentityWatchListProxy(device.ToClusterGid, new DialogService());
        }

        /// <summary>
        /// Ends the wait either way: a result carrying a bitmap becomes the reference image, and
        /// anything else, including a null result, shows the load failure instead.
        /// </summary>
        private void ImageRequested_(RequestImage requestedImage)
        {
            ShowProgressBar = false;

            if (requestedImage != null && requestedImage.bitmapSource != null)
            {
                ReferenceImage = requestedImage.bitmapSource;
            }
            else
            {
                ShowLoadFailure = true;
            }
        }

        #endregion Member Methods
        #region Member Properties
        public ImageSource ReferenceImage
        {
            get { return (ImageSource)GetValue(ReferenceImageProperty); }
            set { SetValue(ReferenceImageProperty, value); }
        }

        public string IdentityName
        {
            get { return (string)GetValue(IdentityNameProperty); }
            set { SetValue(IdentityNameProperty, value); }
        }

        public string IdentityDescription
        {
            get { return (string)GetValue(IdentityDescriptionProperty); }
            set { SetValue(IdentityDescriptionProperty, value); }
        }

        public bool ShowProgressBar
        {
            get { return (bool)GetValue(ShowProgressBarProperty); }
            set { SetValue(ShowProgressBarProperty, value); }
        }

        public bool ShowLoadFailure
        {
            get { return (bool)GetValue(ShowLoadFailureProperty); }
            set { SetValue(ShowLoadFailureProperty, value); }
        }

        public IdentityWatchListProxy IdentityWatchLists
        {
            get { return (IdentityWatchListProxy)GetValue(IdentityWatchListsProperty); }
            set { SetValue(IdentityWatchListsProperty, value); }
        }

        /// <summary>
        /// Built fresh on each read from the current image, name and description.
        /// </summary>
        public IdentityFace Face
        {
            get { return new IdentityFace(ReferenceImage, IdentityName, IdentityDescription); }
        }

        public IdentityWatchList TargetWatchList
        {
            // Looks up the name of the selected gid; with no selection, or with a gid missing from
            // WatchLists, the name stays null. The remaining constructor values are fixed.
            get
            {
                string name = null;
                if (IdentityWatchLists.SelectedWatchList != null)
                {
                    IdentityWatchLists.WatchLists.TryGetValue(IdentityWatchLists.SelectedWatchList, out name);
                }
                return new IdentityWatchList(IdentityWatchLists.SelectedWatchList, name, null, 0, 0L, null, 1);
            }
        }
        #endregion Member Properties

        private DeviceGid m_refDevice;
        private Rect m_refRoi;
        private DateTime m_refTimestamp;
        
        private ImageRequestVC m_imageRequestVC = new ImageRequestVC();

        public static readonly DependencyProperty ReferenceImageProperty = DependencyProperty.Register("ReferenceImage", typeof(ImageSource), typeof(IdentityWatchListOptions),
            new UIPropertyMetadata(null));

        public static readonly DependencyProperty IdentityNameProperty = DependencyProperty.Register("IdentityName", typeof(string), typeof(IdentityWatchListOptions),
             new UIPropertyMetadata(string.Empty));

        public static readonly DependencyProperty IdentityDescriptionProperty = DependencyProperty.Register("IdentityDescription", typeof(string), typeof(IdentityWatchListOptions),
             new UIPropertyMetadata(string.Empty));

        /// <summary>
        /// Defaults to true, so the device constructor shows progress while its image request is
        /// outstanding.
        /// </summary>
        public static readonly DependencyProperty ShowProgressBarProperty = DependencyProperty.Register("ShowProgressBar", typeof(bool), typeof(IdentityWatchListOptions),
             new UIPropertyMetadata(true));

        public static readonly DependencyProperty ShowLoadFailureProperty = DependencyProperty.Register("ShowLoadFailure", typeof(bool), typeof(IdentityWatchListOptions),
             new UIPropertyMetadata(false));

        public static readonly DependencyProperty IdentityWatchListsProperty = DependencyProperty.Register("IdentityWatchLists", typeof(IdentityWatchListProxy), typeof(IdentityWatchListOptions),
            new UIPropertyMetadata(null));

        public event BoolHandler RequestClose;

        /// <summary>
        /// Disposes the proxy, which unsubscribes its handlers and disposes its directory view.
        /// </summary>
        public void Closed()
        {
            if (IdentityWatchLists != null)
            {
                IdentityWatchLists.Dispose();
            }
        }
    }
}
