/*
 * Holds four optional on/off flags as a protobuf-net message and notifies listeners when one is
 * assigned. Each flag is kept in a nullable field, so null means never set and stays distinct from
 * an explicit false. The public getter reports false in both cases, while the matching Specified
 * property and ShouldSerialize method report presence and let the serializer skip unset flags.
 * Assigning through a property stores the value and raises PropertyChanged; clearing presence
 * through Specified or Reset raises nothing. Fields read from the wire that this class does not
 * know are kept in the extension object.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.Metadata.Annex
{
    [Serializable]
	[ProtoContract(Name = @"AnalyticsMode")]
	public class AnalyticsMode : IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// Backing for wire field 1. Absent (null) and false are separate states here, even though
		/// the getter shows both as false.
		/// </summary>
		private bool? _is_object_detection_enabled;
		private bool? _is_anomaly_detection_enabled;
		private bool? _is_ptz_tracking;
		private bool? _is_appearance_enabled;
		/// <summary>
		/// protobuf-net creates this only when needed, to hold unknown fields read from the wire so
		/// that they survive a read-modify-write round trip.
		/// </summary>
		private IExtension extensionObject;
		
        public AnalyticsMode() { }

		/// <summary>
		/// Field number 1 is the wire identity, so renumbering breaks data written earlier. Any
		/// assignment, false included, marks the flag present. The setter raises the event even
		/// when the value is unchanged.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"is_object_detection_enabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_object_detection_enabled
        {
            get { return _is_object_detection_enabled ?? false; }
            set
            {
                _is_object_detection_enabled = value;
                OnPropertyChanged("is_object_detection_enabled");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool is_object_detection_enabledSpecified
        {
            get { return _is_object_detection_enabled != null; }
            set
            {
                // Acts only when the request differs from the current state. True on an unset flag
                // stores the getter's default, so the flag becomes present as false; false on a
                // set flag drops it back to null. Neither path raises PropertyChanged.
                if (value == (_is_object_detection_enabled == null))
                    _is_object_detection_enabled = value ? is_object_detection_enabled : (bool?) null;
            }
        }

        /// <summary>
        /// Serializers find this by its exact name through reflection. Returning false here keeps
        /// an unset flag out of the output.
        /// </summary>
        private bool ShouldSerializeis_object_detection_enabled() { return is_object_detection_enabledSpecified; }
        private void Resetis_object_detection_enabled() { is_object_detection_enabledSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"is_anomaly_detection_enabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_anomaly_detection_enabled
        {
            get { return _is_anomaly_detection_enabled ?? false; }
            set
            {
                _is_anomaly_detection_enabled = value;
                OnPropertyChanged("is_anomaly_detection_enabled");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool is_anomaly_detection_enabledSpecified
        {
            get { return _is_anomaly_detection_enabled != null; }
            set
            {
                if (value == (_is_anomaly_detection_enabled == null))
                    _is_anomaly_detection_enabled = value ? is_anomaly_detection_enabled : (bool?) null;
            }
        }

        private bool ShouldSerializeis_anomaly_detection_enabled() { return is_anomaly_detection_enabledSpecified; }
        private void Resetis_anomaly_detection_enabled() { is_anomaly_detection_enabledSpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"is_ptz_tracking", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_ptz_tracking
        {
            get { return _is_ptz_tracking ?? false; }
            set
            {
                _is_ptz_tracking = value;
                OnPropertyChanged("is_ptz_tracking");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool is_ptz_trackingSpecified
        {
            get { return _is_ptz_tracking != null; }
            set
            {
                if (value == (_is_ptz_tracking == null))
                    _is_ptz_tracking = value ? is_ptz_tracking : (bool?) null;
            }
        }

        private bool ShouldSerializeis_ptz_tracking() { return is_ptz_trackingSpecified; }
        private void Resetis_ptz_tracking() { is_ptz_trackingSpecified = false; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"is_appearance_enabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_appearance_enabled
        {
            get { return _is_appearance_enabled ?? false; }
            set
            {
                _is_appearance_enabled = value;
                OnPropertyChanged("is_appearance_enabled");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool is_appearance_enabledSpecified
        {
            get { return _is_appearance_enabled != null; }
            set
            {
                if (value == (_is_appearance_enabled == null))
                    _is_appearance_enabled = value ? is_appearance_enabled : (bool?) null;
            }
        }

        private bool ShouldSerializeis_appearance_enabled() { return is_appearance_enabledSpecified; }
        private void Resetis_appearance_enabled() { is_appearance_enabledSpecified = false; }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the given name; with no subscribers nothing happens.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The event is read once into a local, so a handler removed on another thread between
            // the null check and the call cannot cause a call on null.
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Explicit interface implementation, reached only through IExtensible as protobuf-net uses
        /// it. With createIfMissing false, no holder is allocated if none exists yet.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		    => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
