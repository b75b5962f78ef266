/*
 * Describes a plate that a device has lost, with the same members and field numbers as the
 * found-plate message: device id and Gid, plate text, a fixed-size confidence and a QuadF region.
 * Nullable backing fields plus Specified and ShouldSerialize companions keep unset strings and the
 * unset confidence off the wire. Object members count as absent when null. Each public setter
 * raises PropertyChanged, and unknown fields ride along in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;
namespace Pb.CmnSys.Events
{
    [global::System.Serializable, ProtoContract(Name = @"EventDeviceLprPlateLost")]
    public class EventDeviceLprPlateLost : IExtensible, INotifyPropertyChanged
    {
        public EventDeviceLprPlateLost() { }

        /// <summary>
        /// Field 1. Null is absent and reads back as an empty string, so use device_idSpecified to
        /// tell the two apart.
        /// </summary>
        private string _device_id;
        [ProtoMember(1, IsRequired = false, Name = @"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string device_id
        {
            get { return _device_id ?? ""; }
            set { _device_id = value; OnPropertyChanged("device_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool device_idSpecified
        {
            get { return _device_id != null; }
            // Changes state only when the request differs from it: true on null stores an empty
            // string, and false on a value nulls it. This path raises no PropertyChanged.
            set { if (value == (_device_id == null)) _device_id = value ? this.device_id : (string)null; }
        }
        /// <summary>
        /// Located by name by protobuf-net to decide whether the id is emitted.
        /// </summary>
        private bool ShouldSerializedevice_id() { return device_idSpecified; }
        private void Resetdevice_id() { device_idSpecified = false; }

        private Gid _device_gid;
        [ProtoMember(3, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_gid
        {
            get { return _device_gid; }
            set { _device_gid = value; OnPropertyChanged("device_gid"); }
        }

        /// <summary>
        /// Field 8; wire numbers 2 and 4 to 7 are not used by this class.
        /// </summary>
        private string _license_plate;
        [ProtoMember(8, IsRequired = false, Name = @"license_plate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string license_plate
        {
            get { return _license_plate ?? ""; }
            set { _license_plate = value; OnPropertyChanged("license_plate"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool license_plateSpecified
        {
            get { return _license_plate != null; }
            set { if (value == (_license_plate == null)) _license_plate = value ? this.license_plate : (string)null; }
        }
        private bool ShouldSerializelicense_plate() { return license_plateSpecified; }
        private void Resetlicense_plate() { license_plateSpecified = false; }

        private float? _confidence;
        /// <summary>
        /// Field 9, written as a fixed four-byte float. The getter maps absent to 0, so 0 alone
        /// does not prove a score was sent.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name = @"confidence", DataFormat = DataFormat.FixedSize)]
        public float confidence
        {
            get { return _confidence ?? default(float); }
            set { _confidence = value; OnPropertyChanged("confidence"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool confidenceSpecified
        {
            get { return _confidence != null; }
            // Example: setting confidenceSpecified = true with nothing set stores 0, which is then
            // written.
            set { if (value == (_confidence == null)) _confidence = value ? this.confidence : (float?)null; }
        }
        private bool ShouldSerializeconfidence() { return confidenceSpecified; }
        private void Resetconfidence() { confidenceSpecified = false; }

        /// <summary>
        /// No presence flag: a null region is omitted from the message.
        /// </summary>
        private QuadF _roi;
        [ProtoMember(10, IsRequired = false, Name = @"roi", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QuadF roi
        {
            get { return _roi; }
            set { _roi = value; OnPropertyChanged("roi"); }
        }
        /// <summary>
        /// Lazily created store for unmapped wire fields, kept for round trips.
        /// </summary>
        private IExtension extensionObject;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copied so a concurrent unsubscribe cannot null the delegate between the check and
            // the call.
            PropertyChangedEventHandler temp = PropertyChanged;
            if (temp != null)
                temp(this, new PropertyChangedEventArgs(propertyName));
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
