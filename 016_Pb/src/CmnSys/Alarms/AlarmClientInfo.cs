/*
 * Holds one alarm client record as a protobuf message with an optional gid submessage (field 1)
 * and an optional delay_time (field 2). Each setter stores the value and then raises
 * PropertyChanged. The Specified and ShouldSerialize members let a serializer tell an unset
 * delay_time from an explicit zero.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006

namespace Pb.CmnSys.Alarms
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AlarmClientInfo")]
    public partial class AlarmClientInfo : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        public AlarmClientInfo() {}
        
        private Pb.CmnSys.Gid _gid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.Gid gid
        {
            get { return _gid; }
            set { _gid = value; OnPropertyChanged("gid"); }
        }
  
        private long? _delay_time;
        /// <summary>
        /// FixedSize makes the long go out as 8 fixed bytes rather than a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"delay_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public long delay_time
        {
            get { return _delay_time ?? default(long); }
            set { _delay_time = value; OnPropertyChanged("delay_time"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool delay_timeSpecified
        {
            get { return _delay_time != null; }
            // This only changes anything when the flag flips. Setting it true on an unset field
            // stores the getter's current value, 0, so delay_time is then written as 0. Setting it
            // false on a set field returns it to null. This setter writes the field directly and
            // raises no PropertyChanged.
            set { if (value == (_delay_time == null)) _delay_time = value ? this.delay_time : (long?)null; }
        }
        private bool ShouldSerializedelay_time() { return delay_timeSpecified; }
        private void Resetdelay_time() { delay_timeSpecified = false; }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
