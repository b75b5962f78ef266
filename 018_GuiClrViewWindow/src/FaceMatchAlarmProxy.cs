/*
 * Presents a face-match alarm by extending the base alarm proxy with three things: a watch-list
 * reference image, the matched image for the selected activation, and text taken from the
 * face-match start event. Alarm info passes through OnAlarmInfoChanged_, which records the face id
 * and descriptions the first time they appear and may request the reference image. Each activation
 * gets a display built by the factory. SetIsInView controls image loading, so images load only
 * while the alarm is in view. Two flags coordinate the asynchronous reference-image callback with
 * leave-view calls that arrive before it.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using EagleClr;
using GuiClr.App;
using GuiClr.App.Search;
using GuiClr.Bookmarks;
using GuiClr.Controls;
using GuiClr.Forms;

#endregion

namespace GuiClr.ViewWindow
{
    public class FaceMatchAlarmProxy : AlarmProxy, IIsInView
    {
        #region Public Constructors

        public FaceMatchAlarmProxy(
            IAlarmAcknowledgeFactory alarmAcknowledgeFactory,
            IAlarmInfo alarmInfo,
            IAlarmManager alarmManager,
            IFaceWatchListManager faceWatchListManager,
            IBookmarkService bookmarkService,
            IClientSettingsManager clientSettingsManager,
            App.Export.IExportManager exportManager,
            IFaceMatchActivationTimeDisplayFactory faceMatchActivationTimeDisplayFactory,
            IGuiManager guiManager,
            IPermissionsManager permissionsManager,
            IStreamGroupVC streamGroupVC,
            ISystemCatalog systemCatalog
        ) : base(
            alarmAcknowledgeFactory, alarmInfo, alarmManager, bookmarkService, clientSettingsManager, exportManager,
            guiManager, permissionsManager, streamGroupVC, systemCatalog, true
        )
        {
            m_faceWatchListManager = faceWatchListManager ?? throw new ArgumentNullException(nameof(faceWatchListManager));
            m_faceMatchActivationTimeDisplayFactory = faceMatchActivationTimeDisplayFactory ?? throw new ArgumentNullException(nameof(faceMatchActivationTimeDisplayFactory));
            // Fills the face id, descriptions and title from the initial alarm info once both
            // fields are set. No reference image is requested yet, because m_isInView starts false
            // and LoadReferenceImage_ checks it.
            OnAlarmInfoChanged_(alarmInfo);
        }

        #endregion

        #region Public Properties and Indexers

        public byte[] ReferenceImage {
            get { return m_referenceImage; }
            private set { SetValue_(ref m_referenceImage, value, nameof(ReferenceImage)); }
        }

        public override IActivationTimeDisplay SelectedActivationTime {
            get { return base.SelectedActivationTime; }
            set {
                // The previous requestor is captured before the base setter runs, so it can be
                // unloaded after the new one is chosen.
                IRoiImageRequestor imageRequestor = SelectedMatchedImageRequestor;
                base.SelectedActivationTime = value;
                if (value is IFaceMatchActivationTimeDisplay activationTimeDisplay)
                {
                    SelectedMatchedImageRequestor = activationTimeDisplay.ImageRequestor;
                    Devices = new List<DeviceGid>() { activationTimeDisplay.DeviceId };
                }
                else
                {
                    // A value that is not a face-match display, such as null, falls back to the
                    // most recent activation by Time. If there are no face-match displays, the
                    // setter returns here and the previous requestor stays selected and is not
                    // unloaded.
                    IFaceMatchActivationTimeDisplay defaultActivationTimeDisplay = m_activationTimeDisplays.OfType<IFaceMatchActivationTimeDisplay>().OrderByDescending(activationTimeDisplay => activationTimeDisplay.Time).FirstOrDefault();
                    if (defaultActivationTimeDisplay is null) return;
                    SelectedMatchedImageRequestor = defaultActivationTimeDisplay.ImageRequestor;
                    Devices = new List<DeviceGid>() { defaultActivationTimeDisplay.DeviceId };
                }
                
                // Unload comes before load. Reselecting the same display therefore unloads its
                // requestor and then loads it again.
                imageRequestor.Unload();
                if (m_isInView) SelectedMatchedImageRequestor.Load(); // Load image only when alarm is in view
            }
        }

        public IRoiImageRequestor SelectedMatchedImageRequestor {
            get { return m_selectedMatchedImageRequestor; }
            set { SetValue_(ref m_selectedMatchedImageRequestor, value, nameof(SelectedMatchedImageRequestor)); }
        }

        public string FaceMatchAlarmTitle { get; private set; }

        public string FaceMatchLongDescription { get; private set; }

        public string IdentityDescription { get; private set; }

        public string WatchListDescription { get; private set; }

        /// <summary>
        /// Filters lazily, so every enumeration reflects the current contents of
        /// m_activationTimeDisplays.
        /// </summary>
        private IEnumerable<IFaceMatchActivationTimeDisplay> FaceMatchActivationTimeDisplays_ => m_activationTimeDisplays.OfType<IFaceMatchActivationTimeDisplay>();

        #endregion

        #region Public Methods

        public void SetIsInView(bool isInView)
        {
            // Only a real transition triggers loading or unloading, so repeated calls with the
            // same value do nothing. m_isInView is assigned before OnEnterView_ runs because
            // LoadReferenceImage_ checks it.
            bool changed = isInView != m_isInView;
            m_isInView = isInView;

            if (changed)
            {
                if (isInView) OnEnterView_();
                else OnLeaveView_();
            }
        }

        #endregion

        #region Protected Methods

        protected override void OnAlarmInfoChanged_(IAlarmInfo alarmInfo)
        {
            // Each description takes its first non-null value and is never overwritten by later
            // start events.
            if (alarmInfo.Event is IEventDeviceFaceMatchStart startEvent)
            {
                if (m_faceGid == null && startEvent.FaceGid != null)
                {
                    m_faceGid = startEvent.FaceGid;
                    // The m_loading check keeps a second start event from issuing a duplicate
                    // request while one is still in flight.
                    if (m_referenceImage == null && !m_loading) LoadReferenceImage_();
                }
                if (IdentityDescription == null && startEvent.ShortDescription != null)
                {
                    IdentityDescription = startEvent.ShortDescription;
                }
                if (FaceMatchLongDescription == null && startEvent.LongDescription != null)
                {
                    FaceMatchLongDescription = startEvent.LongDescription;
                }
                if (WatchListDescription == null && startEvent.WatchListNames.Any())
                {
                    // Only the first watch-list name is kept.
                    WatchListDescription = startEvent.WatchListNames.FirstOrDefault();
                }
                // The title is rebuilt on every start event from whatever identity and watch-list
                // descriptions are known so far, which may still be null.
                FaceMatchAlarmTitle = Localization.GetString("AlarmFaceMatchTitleText") % IdentityDescription % WatchListDescription;
            }

            base.OnAlarmInfoChanged_(alarmInfo);
        }

        protected override void CreateAndAddActivationTimeDisplay_(DateTime activationTime, IAlarmInfo alarmInfo)
        {
            if (alarmInfo.Event is IEventDeviceFaceMatchStart eventDeviceFaceMatchStart)
            {
                IFaceMatchActivationTimeDisplay faceMatchActivationTimeDisplay = m_faceMatchActivationTimeDisplayFactory.Create(activationTime, eventDeviceFaceMatchStart);
                m_activationTimeDisplays.Add(faceMatchActivationTimeDisplay);

                // The first face-match activation becomes the selected matched image. Later
                // activations are only added to the list.
                if(SelectedMatchedImageRequestor is null)
                {
                    SelectedMatchedImageRequestor = faceMatchActivationTimeDisplay.ImageRequestor;
                    if (m_isInView) SelectedMatchedImageRequestor?.Load();
                }
            }
        }

        protected override void UpdateDevices_(IAlarmInfo alarmInfo)
        {
            // Devices is set only once, from the first face-match event. After that, only the
            // SelectedActivationTime setter replaces it.
            if (Devices == null && alarmInfo.Event is IEventDeviceFaceMatchStart eventDeviceFaceMatchStart)
                Devices = new List<DeviceGid>() { eventDeviceFaceMatchStart.DeviceGid };
        }

        #endregion

        #region Private Methods

        private void OnEnterView_()
        {
            // Clears any deferred unload. A request still in flight from before the leave is then
            // kept, and LoadReferenceImage_ skips issuing a new one while m_loading is true.
            m_unloadReferenceImageWhenFinishedLoading = false;
            LoadReferenceImage_();
            SelectedMatchedImageRequestor?.Load();
        }

        private void OnLeaveView_()
        {
            UnloadReferenceImage_();
            foreach (IFaceMatchActivationTimeDisplay activationTimeDisplay in FaceMatchActivationTimeDisplays_)
            {
                activationTimeDisplay.UnloadCapturedImage();
            }
        }

        private void LoadReferenceImage_()
        {
            // Requires a known face id, no request in flight, and the alarm in view.
            if (m_faceGid != null && !m_loading && m_isInView)
            {
                m_loading = true;
                m_faceWatchListManager?.GetFaceWatchListImage(m_faceGid, OnGetFaceWatchListImageResponse_);
            }
        }

        private void UnloadReferenceImage_()
        {
            // While a request is in flight, clearing now would be undone when the callback stores
            // the image, so the clear is deferred through the flag.
            if (!m_loading) ReferenceImage = null;
            else m_unloadReferenceImageWhenFinishedLoading = true;
        }

        private void OnGetFaceWatchListImageResponse_(Error error, byte[] referenceImage)
        {
            // Suppose the alarm leaves view mid-load, then the callback arrives: the flag is true,
            // so the image is cleared instead of stored. On an error, ReferenceImage keeps its
            // previous value.
            if (m_unloadReferenceImageWhenFinishedLoading) ReferenceImage = null;
            else if (error == Error.Success) ReferenceImage = referenceImage;

            // Both flags are reset so a later enter-view can issue a fresh request.
            m_loading = false;
            m_unloadReferenceImageWhenFinishedLoading = false;
        }

        #endregion

        #region Private Data Members

        private readonly IFaceWatchListManager m_faceWatchListManager;
        private readonly IFaceMatchActivationTimeDisplayFactory m_faceMatchActivationTimeDisplayFactory;
        private bool m_isInView;
        private bool m_loading;
        /// <summary>
        /// Set when the view is left during a load. Read and cleared by the response callback, and
        /// cleared on enter-view.
        /// </summary>
        private bool m_unloadReferenceImageWhenFinishedLoading;
        private byte[] m_referenceImage;
        private FaceGid m_faceGid;
        private IRoiImageRequestor m_selectedMatchedImageRequestor;

        #endregion
    }
}
