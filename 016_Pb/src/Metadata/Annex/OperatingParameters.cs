/*
 * Carries six optional run-time values: two day flags, a pause flag, an average frame processing
 * time, an average frame latency and a learning-progress value. Each value lives in one of the
 * nullable fields declared together at the top. Each property reads false or 0 while its field is
 * null. The Specified properties report and switch presence and are hidden from XmlSerializer and
 * property grids. The ShouldSerialize/Reset methods expose the same presence by name. Setters
 * always raise PropertyChanged.
 */
namespace Pb.Metadata.Annex
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OperatingParameters")]
    public class OperatingParameters : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Nullable so that an explicit false differs from no value: is_day false with
        /// is_daySpecified true is a stated false, while is_daySpecified false means nothing was
        /// set.
        /// </summary>
        private bool? _is_day;
        private bool? _is_day_reported;
        /// <summary>
        /// Unsigned, so these values cannot be negative; an unset one reads 0, the same as a stored
        /// 0.
        /// </summary>
        private uint? _average_frame_processing_time_ms;
        private uint? _anomaly_learning_progress;
        private bool? _is_paused;
        private uint? _average_frame_latency_ms;
        public bool is_day
        {
            get { return _is_day ?? default(bool); }
            set { _is_day = value; OnPropertyChanged("is_day"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool is_daySpecified
        {
            get { return _is_day != null; }
            // Example: with is_day null, setting is_daySpecified true stores false and raises no
            // event; setting it false afterwards returns the field to null.
            set { if (value == (_is_day==null)) _is_day = value ? this.is_day : (bool?)null; }
        }
        private bool ShouldSerializeis_day() { return is_daySpecified; }
        private void Resetis_day() { is_daySpecified = false; }

        public bool is_day_reported
        {
            // Reads false while unset, so callers that need to know whether a value exists must
            // check is_day_reportedSpecified.
            get { return _is_day_reported ?? default(bool); }
            set { _is_day_reported = value; OnPropertyChanged("is_day_reported"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool is_day_reportedSpecified
        {
            get { return _is_day_reported != null; }
            set { if (value == (_is_day_reported==null)) _is_day_reported = value ? this.is_day_reported : (bool?)null; }
        }
        private bool ShouldSerializeis_day_reported() { return is_day_reportedSpecified; }
        private void Resetis_day_reported() { is_day_reportedSpecified = false; }

        public uint average_frame_processing_time_ms
        {
            // Unset reads 0 ms, which looks the same as a real 0 ms average unless the Specified
            // flag is checked.
            get { return _average_frame_processing_time_ms ?? default(uint); }
            set { _average_frame_processing_time_ms = value; OnPropertyChanged("average_frame_processing_time_ms"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool average_frame_processing_time_msSpecified
        {
            get { return _average_frame_processing_time_ms != null; }
            // The toggle acts only on a change of presence, the same as the other five.
            set { if (value == (_average_frame_processing_time_ms==null)) _average_frame_processing_time_ms = value ? this.average_frame_processing_time_ms : (uint?)null; }
        }
        private bool ShouldSerializeaverage_frame_processing_time_ms() { return average_frame_processing_time_msSpecified; }
        private void Resetaverage_frame_processing_time_ms() { average_frame_processing_time_msSpecified = false; }

        public uint anomaly_learning_progress
        {
            // The setter stores any uint as given; no range is enforced here.
            get { return _anomaly_learning_progress ?? default(uint); }
            set { _anomaly_learning_progress = value; OnPropertyChanged("anomaly_learning_progress"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool anomaly_learning_progressSpecified
        {
            get { return _anomaly_learning_progress != null; }
            // Turning presence on for an empty field stores 0 without PropertyChanged.
            set { if (value == (_anomaly_learning_progress==null)) _anomaly_learning_progress = value ? this.anomaly_learning_progress : (uint?)null; }
        }
        private bool ShouldSerializeanomaly_learning_progress() { return anomaly_learning_progressSpecified; }
        private void Resetanomaly_learning_progress() { anomaly_learning_progressSpecified = false; }

        public bool is_paused
        {
            // Reads false while unset, so a missing flag and an explicit false look the same
            // without is_pausedSpecified.
            get { return _is_paused ?? default(bool); }
            set { _is_paused = value; OnPropertyChanged("is_paused"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool is_pausedSpecified
        {
            get { return _is_paused != null; }
            set { if (value == (_is_paused==null)) _is_paused = value ? this.is_paused : (bool?)null; }
        }
        private bool ShouldSerializeis_paused() { return is_pausedSpecified; }
        private void Resetis_paused() { is_pausedSpecified = false; }

        public uint average_frame_latency_ms
        {
            get { return _average_frame_latency_ms ?? default(uint); }
            // Every assignment raises PropertyChanged, even when the latency is unchanged.
            set { _average_frame_latency_ms = value; OnPropertyChanged("average_frame_latency_ms"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool average_frame_latency_msSpecified
        {
            get { return _average_frame_latency_ms != null; }
            set { if (value == (_average_frame_latency_ms==null)) _average_frame_latency_ms = value ? this.average_frame_latency_ms : (uint?)null; }
        }
        /// <summary>
        /// Reports true whenever the latency field holds a value, including 0.
        /// </summary>
        private bool ShouldSerializeaverage_frame_latency_ms() { return average_frame_latency_msSpecified; }
        private void Resetaverage_frame_latency_ms() { average_frame_latency_msSpecified = false; }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The protected OnPropertyChanged method raises the event by invoking the delegate.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Listeners get the snake_case property name as passed by each setter.
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Created on demand through IExtensible for data this class does not map.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
