/*
 * Reports an interrupted device recording as a protobuf-net message with a device id, a device Gid
 * and a 64-bit time_param. The id and time_param keep nullable backing fields with Specified and
 * ShouldSerialize companions, so an unset value is not written and differs from empty or 0.
 * Setters raise PropertyChanged, and unmapped wire fields are preserved in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;
namespace Pb.CmnSys.Events
{
    [global::System.Serializable, ProtoContract(Name = @"EventDeviceRecordInterrupted")]
    public class EventDeviceRecordInterrupted : IExtensible, INotifyPropertyChanged
    {
        public EventDeviceRecordInterrupted() { }

        /// <summary>
        /// Null means absent; the getter still returns an empty string, so use device_idSpecified.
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
            // True on null stores an empty string, and false on a value nulls it. Any other call
            // is a no-op and raises no event.
            set { if (value == (_device_id == null)) _device_id = value ? this.device_id : (string)null; }
        }
        private bool ShouldSerializedevice_id() { return device_idSpecified; }
        private void Resetdevice_id() { device_idSpecified = false; }

        /// <summary>
        /// No presence flag: a null Gid is not serialized.
        /// </summary>
        private Gid _device_gid;
        [ProtoMember(3, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_gid
        {
            get { return _device_gid; }
            set { _device_gid = value; OnPropertyChanged("device_gid"); }
        }

        /// <summary>
        /// Field 8, written as a fixed eight-byte integer because of FixedSize rather than a
        /// varint.
        /// </summary>
        private long? _time_param;
        [ProtoMember(8, IsRequired = false, Name = @"time_param", DataFormat = DataFormat.FixedSize)]
        public long time_param
        {
            // Absent reads as 0, the same as a sent 0, so check time_paramSpecified when that
            // matters.
            get { return _time_param ?? default(long); }
            set { _time_param = value; OnPropertyChanged("time_param"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool time_paramSpecified
        {
            get { return _time_param != null; }
            // Example: with nothing set, time_paramSpecified = true stores 0, and time_param 0 is
            // then written.
            set { if (value == (_time_param == null)) _time_param = value ? this.time_param : (long?)null; }
        }
        private bool ShouldSerializetime_param() { return time_paramSpecified; }
        private void Resettime_param() { time_paramSpecified = false; }
        private IExtension extensionObject;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The local copy keeps a concurrent unsubscribe from leaving a null delegate to call.
            PropertyChangedEventHandler temp = PropertyChanged;
            if (temp != null)
                temp(this, new PropertyChangedEventArgs(propertyName));
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
