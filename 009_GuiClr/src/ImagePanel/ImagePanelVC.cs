/*
 * Exposes the image panel's notifications as .NET events and tears the panel down in a fixed
 * order. Each raise_ helper invokes its event only when a handler is subscribed. OnHistogram_ and
 * OnLicensePlatesChanged_ turn native payloads into managed values before raising. A histogram
 * pointer becomes a new Histogram wrapper, and a native license plate list becomes a string that
 * is also kept for the LicensePlates property.
 */
using System.Windows;
using System.Runtime.InteropServices;
using Owl;
using NativeLayouts;
using Eagle;

namespace GuiClr.ImagePanel
{
    public partial class ImagePanelVC : ControlHostBase, IRenderTargetHost
    {
        public event HistogramHandler Histogram;
        public event FeatureVectorPtrHandler MotionFeatureVector;
        public event FeatureVectorChangedHandler MotionFeatureVectorChanged;
        public event VoidHandler ImageBoundsChanged;
        public event FloatFloatHandler JoystickMoved;
        public event FloatHandler JoystickZoomed;
        public event BoolHandler AudioAvailable;
        public event BoolHandler ClientMicrophoneAvailable;
        public event FloatHandler ClientMicrophoneLevel;
        public event VoidHandler Recording;
        public event BoolHandler ImageSourceValid;
        public event BoolErrorHandler ManualRecordingError;
        public event InfoChangedHandler InfoChanged;
        public event VoidHandler RoiChanged;
        public event VoidHandler PanelRoiChanged;
        public event StreamStatusHandler StreamStatusChanged;
        public event SysStringHandler LicensePlatesChanged;

        private readonly EagleClr.NativeResourceRemover m_fnRemover;

        /// <summary>
        /// On the disposing path each step sits in a finally, so base.Dispose(true) runs even if
        /// Destruct_ throws, and the remover is disposed even if the base throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        m_fnRemover.Dispose();
                    }
                }
            }
            else
            {
                // The finalizer path leaves m_fnRemover alone, since during finalization another
                // managed object may already have been finalized and must not be touched.
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// The getters return bools marshaled as one byte for native callers; the setters only
        /// store the value.
        /// </summary>
        public bool SendHistograms { [return:MarshalAs(UnmanagedType.U1)]get { return m_bSendHistograms; } set { m_bSendHistograms = value; } }
        public bool SendMotionFeatureVectors { [return:MarshalAs(UnmanagedType.U1)]get { return m_bSendMotionFeatureVectors; } set { m_bSendMotionFeatureVectors = value; } }
        /// <summary>
        /// Null until the first license plate notification arrives; afterwards it holds the last
        /// string raised.
        /// </summary>
        public string LicensePlates { get { return m_licensePlates; } }

        #region Events
        /// <summary>
        /// Copying the event to a local before the null check means a handler removed on another
        /// thread between the check and the call cannot cause a null invocation.
        /// </summary>
        unsafe protected void raise_Histogram(Histogram value0) { var c = Histogram; if (c != null) c(value0); }
        unsafe protected void raise_MotionFeatureVector(NativeBlock005* value0) { var c = MotionFeatureVector; if (c != null) c(value0); }
        unsafe protected void raise_MotionFeatureVectorChanged(FeatureVector value0) { var c = MotionFeatureVectorChanged; if (c != null) c(value0); }
        unsafe protected void raise_ImageBoundsChanged() { var c = ImageBoundsChanged; if (c != null) c(); }
        unsafe protected void raise_JoystickMoved(float value0, float value1) { var c = JoystickMoved; if (c != null) c(value0, value1); }
        unsafe protected void raise_JoystickZoomed(float value0) { var c = JoystickZoomed; if (c != null) c(value0); }
        unsafe protected void raise_AudioAvailable([MarshalAs(UnmanagedType.U1)] bool value0) { var c = AudioAvailable; if (c != null) c(value0); }
        unsafe protected void raise_ClientMicrophoneAvailable([MarshalAs(UnmanagedType.U1)] bool value0) { var c = ClientMicrophoneAvailable; if (c != null) c(value0); }
        unsafe protected void raise_ClientMicrophoneLevel(float value0) { var c = ClientMicrophoneLevel; if (c != null) c(value0); }
        unsafe protected void raise_Recording() { var c = Recording; if (c != null) c(); }
        unsafe protected void raise_ImageSourceValid([MarshalAs(UnmanagedType.U1)] bool value0) { var c = ImageSourceValid; if (c != null) c(value0); }
        unsafe protected void raise_ManualRecordingError([MarshalAs(UnmanagedType.U1)] bool value0, int value1) { var c = ManualRecordingError; if (c != null) c(value0, value1); }
        unsafe protected void raise_InfoChanged(ImageInfoNative* value0, RoiInfoNative* value1) { var c = InfoChanged; if (c != null) c(value0, value1); }
        unsafe protected void raise_RoiChanged() { var c = RoiChanged; if (c != null) c(); }
        unsafe protected void raise_PanelRoiChanged() { var c = PanelRoiChanged; if (c != null) c(); }
        unsafe protected void raise_StreamStatusChanged(StreamStatus value0) { var c = StreamStatusChanged; if (c != null) c(value0); }
        unsafe protected void raise_LicensePlatesChanged(string value0) { var c = LicensePlatesChanged; if (c != null) c(value0); }
        #endregion

        void Destruct_()
        {
        }

        private unsafe void OnHistogram_(NativeBlock007* pHistogram)
        {
            // Each notification allocates a new Histogram with its own native block, which is
            // released only when that object is disposed or finalized.
            this.raise_Histogram(new Histogram(pHistogram));
        }

        private unsafe void OnLicensePlatesChanged_(NativeBlock090* plates)
        {
            string licensePlates = CreateLicensePlateString_(plates);
            // The field is set before raising, so handlers that read LicensePlates during the
            // event see the new value.
            m_licensePlates = licensePlates;
            this.raise_LicensePlatesChanged(licensePlates);
        }

        private bool m_bSendHistograms;
        private bool m_bSendMotionFeatureVectors;
        private string m_licensePlates;
    }
}
