/*
 * Carries one optional flag and three optional unsigned reporting cycles as a protobuf-net message
 * with change notification. Every value sits in a nullable field, so an absent value can be told
 * apart from an explicit false or 0. The getters hide that difference by returning false or 0,
 * while each Specified property and ShouldSerialize method expose presence and keep absent values
 * out of the output. Assigning through a property marks the value present and raises
 * PropertyChanged. Specified and Reset switch presence silently, with no event.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.Metadata.Annex
{
    [Serializable]
	[ProtoContract(Name = @"AnomalyDiagnosticsParameters")]
	public class AnomalyDiagnosticsParameters : IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// Null means not set. A present false is still written.
		/// </summary>
		private bool? _is_anomaly_frame_data_reported;
		/// <summary>
		/// Nullable so that a 0 sent on purpose differs from an absent cycle; both read back as 0
		/// through the getter.
		/// </summary>
		private uint? _anomaly_detection_state_reporting_cycle;
		private uint? _learned_statistics_reporting_cycle;
		private uint? _auto_interval_clustering_reporting_cycle;
		private IExtension extensionObject;
		
        public AnomalyDiagnosticsParameters() { }

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"is_anomaly_frame_data_reported", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_anomaly_frame_data_reported
        {
            get { return _is_anomaly_frame_data_reported ?? false; }
            set
            {
                _is_anomaly_frame_data_reported = value;
                OnPropertyChanged("is_anomaly_frame_data_reported");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool is_anomaly_frame_data_reportedSpecified
        {
            get { return _is_anomaly_frame_data_reported != null; }
            set
            {
                if (value == (_is_anomaly_frame_data_reported == null))
                    _is_anomaly_frame_data_reported = value ? is_anomaly_frame_data_reported : (bool?) null;
            }
        }

        private bool ShouldSerializeis_anomaly_frame_data_reported() { return is_anomaly_frame_data_reportedSpecified; }
        private void Resetis_anomaly_frame_data_reported() { is_anomaly_frame_data_reportedSpecified = false; }

        /// <summary>
        /// TwosComplement writes the value as a plain varint, so small cycles stay short: 10 takes
        /// one byte and 300 takes two. A uint is never negative, so no sign handling is involved.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"anomaly_detection_state_reporting_cycle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint anomaly_detection_state_reporting_cycle
        {
            // default(uint) is 0, which is the value reported when the cycle was never set.
            get { return _anomaly_detection_state_reporting_cycle ?? default(uint); }
            set
            {
                _anomaly_detection_state_reporting_cycle = value;
                OnPropertyChanged("anomaly_detection_state_reporting_cycle");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool anomaly_detection_state_reporting_cycleSpecified
        {
            get { return _anomaly_detection_state_reporting_cycle != null; }
            set
            {
                // Only a change of state does anything. True on an unset cycle stores 0 and makes
                // it present; false on a set cycle discards the stored number. No event is raised
                // either way.
                if (value == (_anomaly_detection_state_reporting_cycle == null))
                    _anomaly_detection_state_reporting_cycle = value ? anomaly_detection_state_reporting_cycle : (uint?) null;
            }
        }

        /// <summary>
        /// Looked up by name, so it must stay in step with the property name; this is what keeps
        /// absent cycles out of serialized output.
        /// </summary>
        private bool ShouldSerializeanomaly_detection_state_reporting_cycle() { return anomaly_detection_state_reporting_cycleSpecified; }
        /// <summary>
        /// Goes through the Specified setter, so a present cycle becomes absent and its stored
        /// value is lost.
        /// </summary>
        private void Resetanomaly_detection_state_reporting_cycle() { anomaly_detection_state_reporting_cycleSpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"learned_statistics_reporting_cycle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint learned_statistics_reporting_cycle
        {
            get { return _learned_statistics_reporting_cycle ?? default(uint); }
            set
            {
                _learned_statistics_reporting_cycle = value;
                OnPropertyChanged("learned_statistics_reporting_cycle");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool learned_statistics_reporting_cycleSpecified
        {
            get { return _learned_statistics_reporting_cycle != null; }
            set
            {
                if (value == (_learned_statistics_reporting_cycle == null))
                    _learned_statistics_reporting_cycle = value ? learned_statistics_reporting_cycle : (uint?) null;
            }
        }

        private bool ShouldSerializelearned_statistics_reporting_cycle() { return learned_statistics_reporting_cycleSpecified; }
        private void Resetlearned_statistics_reporting_cycle() { learned_statistics_reporting_cycleSpecified = false; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"auto_interval_clustering_reporting_cycle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint auto_interval_clustering_reporting_cycle
        {
            get { return _auto_interval_clustering_reporting_cycle ?? default(uint); }
            set
            {
                _auto_interval_clustering_reporting_cycle = value;
                OnPropertyChanged("auto_interval_clustering_reporting_cycle");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool auto_interval_clustering_reporting_cycleSpecified
        {
            get { return _auto_interval_clustering_reporting_cycle != null; }
            set
            {
                if (value == (_auto_interval_clustering_reporting_cycle == null))
                    _auto_interval_clustering_reporting_cycle = value ? auto_interval_clustering_reporting_cycle : (uint?) null;
            }
        }

        private bool ShouldSerializeauto_interval_clustering_reporting_cycle() { return auto_interval_clustering_reporting_cycleSpecified; }
        private void Resetauto_interval_clustering_reporting_cycle() { auto_interval_clustering_reporting_cycleSpecified = false; }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Listeners receive the property name as a string. Renaming a property therefore also
        /// means changing the literal passed in its setter.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Unknown fields read for this message are kept here and written back on the next
        /// serialization.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		    => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
