/*
 * Bounds an appearance query by source device and a time window: a Gid plus optional start and end
 * times, each written as fixed64. The times use the same presence pattern as the other query
 * messages. Each is a nullable field whose getter falls back to 0, and whose Specified property
 * and ShouldSerialize method decide whether it is sent. Value setters raise PropertyChanged, and
 * unknown wire fields survive in the extension object.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace Pb.CmnSys.Queries
{
    [Serializable, ProtoContract(Name = @"QueryAppearanceInfosRange")]

    public class QueryAppearanceInfosRange : IExtensible, INotifyPropertyChanged
    {
        public QueryAppearanceInfosRange()
        {
        }

        private Gid _source_device_gid;
        [ProtoMember(1, IsRequired = false, Name = @"source_device_gid", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Gid source_device_gid
        {
            get { return _source_device_gid; }
            set { _source_device_gid = value; OnPropertyChanged("source_device_gid"); }
        }

        private ulong? _start_time;
        [ProtoMember(2, IsRequired = false, Name = @"start_time", DataFormat = DataFormat.FixedSize)]
        public ulong start_time
        {
            // Unset reads as 0, so a missing start can only be told from a start of 0 through
            // start_timeSpecified.
            get { return _start_time ?? default(ulong); }
            set { _start_time = value; OnPropertyChanged("start_time"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool start_timeSpecified
        {
            get { return _start_time != null; }
            set
            {
                // Setting true on an unset start stores 0 and marks it present. Setting false
                // clears it, and requesting the current state changes nothing.
                if (value == (_start_time == null)) _start_time = value ? start_time : (ulong?)null;
            }
        }
        private bool ShouldSerializestart_time() { return start_timeSpecified; }
        private void Resetstart_time() { start_timeSpecified = false; }

        private ulong? _end_time;
        [ProtoMember(3, IsRequired = false, Name = @"end_time", DataFormat = DataFormat.FixedSize)]
        public ulong end_time
        {
            get { return _end_time ?? default(ulong); }
            // No check keeps end_time at or after start_time; both values are stored as given.
            set { _end_time = value; OnPropertyChanged("end_time"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool end_timeSpecified
        {
            get { return _end_time != null; }
            set
            {
                if (value == (_end_time == null)) _end_time = value ? end_time : (ulong?)null;
            }
        }
        private bool ShouldSerializeend_time() { return end_timeSpecified; }
        private void Resetend_time() { end_timeSpecified = false;
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
