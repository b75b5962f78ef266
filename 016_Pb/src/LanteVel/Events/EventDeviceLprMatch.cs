/*
 * Carries one plate-match report from a device as a protobuf-net message in which every field is
 * optional. String and float members keep nullable backing fields, so a value that was never set
 * stays distinct from an empty or zero one. The getters hide that difference by returning empty or
 * 0. The paired Specified properties and ShouldSerialize methods expose presence to the
 * serializers. Object-typed members have no flag and count as absent when null, every public
 * setter raises PropertyChanged, and wire fields this class does not map are kept in the
 * IExtensible extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;
namespace Pb.CmnSys.Events
{
    [global::System.Serializable, ProtoContract(Name = @"EventDeviceLprMatch")]
    public class EventDeviceLprMatch : IExtensible, INotifyPropertyChanged
    {
        public EventDeviceLprMatch() { }
      
        /// <summary>
        /// Null marks the field as absent, and an absent field is not written. Because the getter
        /// turns null into an empty string, only device_idSpecified tells absent from empty.
        /// </summary>
        private string _device_id;
        /// <summary>
        /// Field numbers in this class are 1, 3 and 8 through 13. Renumbering one makes already
        /// encoded messages decode into the wrong member or land in the extension object.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string device_id
        {
            get { return _device_id ?? ""; }
            // Raises PropertyChanged on every assignment, even when the value is unchanged.
            // Assigning null makes the field absent again.
            set { _device_id = value; OnPropertyChanged("device_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool device_idSpecified
        {
            get { return _device_id != null; }
            // Acts only when the request differs from the current state. True on a null field
            // stores the getter's empty string, so an empty value is then written; false on a set
            // field nulls it. No PropertyChanged is raised from here.
            set { if (value == (_device_id == null)) _device_id = value ? this.device_id : (string)null; }
        }
        /// <summary>
        /// protobuf-net finds this method by name and calls it to decide whether field 1 is
        /// emitted. The Reset method beside it simply clears presence.
        /// </summary>
        private bool ShouldSerializedevice_id() { return device_idSpecified; }
        private void Resetdevice_id() { device_idSpecified = false; }

        /// <summary>
        /// No Specified flag for this member: a null Gid is not written, and it reads back as null.
        /// </summary>
        private Gid _device_gid;
        [ProtoMember(3, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_gid
        {
            get { return _device_gid; }
            set { _device_gid = value; OnPropertyChanged("device_gid"); }
        }

        private string _detected_plate;
        [ProtoMember(8, IsRequired = false, Name = @"detected_plate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string detected_plate
        {
            get { return _detected_plate ?? ""; }
            set { _detected_plate = value; OnPropertyChanged("detected_plate"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool detected_plateSpecified
        {
            get { return _detected_plate != null; }
            set { if (value == (_detected_plate == null)) _detected_plate = value ? this.detected_plate : (string)null; }
        }
        private bool ShouldSerializedetected_plate() { return detected_plateSpecified; }
        private void Resetdetected_plate() { detected_plateSpecified = false; }

        private string _candidate_plate;
        [ProtoMember(9, IsRequired = false, Name = @"candidate_plate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string candidate_plate
        {
            get { return _candidate_plate ?? ""; }
            set { _candidate_plate = value; OnPropertyChanged("candidate_plate"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool candidate_plateSpecified
        {
            get { return _candidate_plate != null; }
            set { if (value == (_candidate_plate == null)) _candidate_plate = value ? this.candidate_plate : (string)null; }
        }
        private bool ShouldSerializecandidate_plate() { return candidate_plateSpecified; }
        private void Resetcandidate_plate() { candidate_plateSpecified = false; }

        /// <summary>
        /// Nullable so that an absent confidence differs from a real 0. FixedSize writes it as a
        /// four-byte value rather than a varint.
        /// </summary>
        private float? _confidence;
        [ProtoMember(10, IsRequired = false, Name = @"confidence", DataFormat = DataFormat.FixedSize)]
        public float confidence
        {
            // An absent value reads as 0, the same as a genuine score of 0, so test
            // confidenceSpecified when the difference matters.
            get { return _confidence ?? default(float); }
            set { _confidence = value; OnPropertyChanged("confidence"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool confidenceSpecified
        {
            get { return _confidence != null; }
            // Example: with nothing set, confidenceSpecified = true stores 0 from the getter, and
            // a confidence of 0 is then serialized.
            set { if (value == (_confidence == null)) _confidence = value ? this.confidence : (float?)null; }
        }
        private bool ShouldSerializeconfidence() { return confidenceSpecified; }
        private void Resetconfidence() { confidenceSpecified = false; }

        private Gid _watchlist_gid;
        [ProtoMember(11, IsRequired = false, Name = @"watchlist_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid watchlist_gid
        {
            get { return _watchlist_gid; }
            set { _watchlist_gid = value; OnPropertyChanged("watchlist_gid"); }
        }

        private string _watchlist_name;
        [ProtoMember(12, IsRequired = false, Name = @"watchlist_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string watchlist_name
        {
            get { return _watchlist_name ?? ""; }
            set { _watchlist_name = value; OnPropertyChanged("watchlist_name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool watchlist_nameSpecified
        {
            get { return _watchlist_name != null; }
            set { if (value == (_watchlist_name == null)) _watchlist_name = value ? this.watchlist_name : (string)null; }
        }
        private bool ShouldSerializewatchlist_name() { return watchlist_nameSpecified; }
        private void Resetwatchlist_name() { watchlist_nameSpecified = false; }
      
        /// <summary>
        /// Like the two Gid members, the plate box is absent when null and has no Specified flag.
        /// </summary>
        private Pb.Media.NormRectangle _plate_box;
        [ProtoMember(13, IsRequired = false, Name = @"plate_box", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Media.NormRectangle plate_box
        {
            get { return _plate_box; }
            set { _plate_box = value; OnPropertyChanged("plate_box"); }

        }
        /// <summary>
        /// Filled lazily through GetExtensionObject with wire fields that no member maps, so they
        /// survive a decode and re-encode round trip.
        /// </summary>
        private IExtension extensionObject;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate first means a handler removed on another thread, between the
            // null test and the call, cannot turn this into a call on null.
            PropertyChangedEventHandler temp = PropertyChanged;
            if (temp != null)
                temp(this, new PropertyChangedEventArgs(propertyName));
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
