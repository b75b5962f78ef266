/*
 * Protobuf-net message classes for timelines. TimeRange holds an optional start and end as fixed
 * 64-bit unsigned values, and DeviceTimeline groups a device identifier in bytes with five
 * repeated lists of TimeRange. UnusualFilter holds a list of 32-bit type codes with two optional
 * minimum thresholds. Optional scalars use a nullable backing field with Specified,
 * ShouldSerialize and Reset members so that unset differs from zero, while repeated fields are
 * get-only lists created with the object. Setters raise PropertyChanged, and each class keeps an
 * extension object for fields it does not declare.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.CmnSys.Timeline{
    
    
    [global::ProtoBuf.ProtoContractAttribute(Name=@"TimeRange")]
    [global::System.Serializable()]
    public partial class TimeRange : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        
        private ulong? _startTime;
        /// <summary>
        /// FixedSize makes this a fixed64 field, always eight bytes plus the tag whatever the
        /// value, unlike a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong startTime
        {
            // Unset reads as 0, so a range with only startTime set reads endTime as 0; nothing
            // here checks that startTime is not after endTime.
            get { return _startTime ?? default(ulong); }
            set
            {
                _startTime = value;
                OnPropertyChanged("startTime");
            }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool startTimeSpecified
        {
            get { return _startTime != null;  }
            // True on an unset field stores 0 and causes it to be written; false clears it;
            // neither raises PropertyChanged.
            set { if (value == (_startTime == null)) _startTime = value ? this.startTime : (ulong?)null; }
        }
        private bool ShouldSerializestartTime() => startTimeSpecified;
        private void ResetstartTime() => startTimeSpecified = false;
        
        private ulong? _endTime;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong endTime
        {
            get { return _endTime ?? default(ulong); }
            set
            {
                _endTime = value;
                OnPropertyChanged("endTime");
            }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool endTimeSpecified
        {
            get { return _endTime != null;  }
            set { if (value == (_endTime == null)) _endTime = value ? this.endTime : (ulong?)null; }
        }
        private bool ShouldSerializeendTime() => endTimeSpecified;
        private void ResetendTime() => endTimeSpecified = false;
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [global::ProtoBuf.ProtoContractAttribute(Name=@"DeviceTimeline")]
    [global::System.Serializable()]
    public partial class DeviceTimeline : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        
        private byte[] _device;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"device", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] device
        {
            // Unlike the string fields elsewhere, unset returns null rather than an empty array;
            // to mark the field present, assign an array, even one of length zero.
            get { return _device ?? default(byte[]); }
            set
            {
                _device = value;
                // The array reference is stored as given, so later changes to its contents by the
                // caller show through and raise no event.
                OnPropertyChanged("device");
            }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool deviceSpecified
        {
            get { return _device != null;  }
            set { if (value == (_device == null)) _device = value ? this.device : (byte[])null; }
        }
        private bool ShouldSerializedevice() => deviceSpecified;
        private void Resetdevice() => deviceSpecified = false;
        
        /// <summary>
        /// Repeated fields are readonly and created up front, so they are never null and have no
        /// Specified flag; protobuf-net appends decoded elements to the existing list, and an empty
        /// list writes nothing.
        /// </summary>
        private readonly List<global::Pb.CmnSys.Timeline.TimeRange> _record = new List<global::Pb.CmnSys.Timeline.TimeRange>();
        [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"record", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<global::Pb.CmnSys.Timeline.TimeRange> record
        {
            // Callers change the contents through Add, Remove and similar calls; these raise no
            // PropertyChanged, since the list reference itself never changes.
            get { return _record; }
        }

        private readonly List<global::Pb.CmnSys.Timeline.TimeRange> _motion = new List<global::Pb.CmnSys.Timeline.TimeRange>();
        [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"motion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<global::Pb.CmnSys.Timeline.TimeRange> motion
        {
            get { return _motion; }
        }

        private readonly List<global::Pb.CmnSys.Timeline.TimeRange> _alarm = new List<global::Pb.CmnSys.Timeline.TimeRange>();
        [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"alarm", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<global::Pb.CmnSys.Timeline.TimeRange> alarm
        {
            get { return _alarm; }
        }

        private readonly List<global::Pb.CmnSys.Timeline.TimeRange> _unloaded = new List<global::Pb.CmnSys.Timeline.TimeRange>();
        [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"unloaded", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<global::Pb.CmnSys.Timeline.TimeRange> unloaded
        {
            get { return _unloaded; }
        }

        private readonly List<global::Pb.CmnSys.Timeline.TimeRange> _umd = new List<global::Pb.CmnSys.Timeline.TimeRange>();
        /// <summary>
        /// Each of the five lists has its own field number, 2 to 6, so elements in record, motion
        /// and the others stay separate on the wire even though they share the TimeRange type.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6, Name=@"umd", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<global::Pb.CmnSys.Timeline.TimeRange> umd
        {
            get { return _umd; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Local copy so an unsubscribe on another thread between the null test and the call
            // cannot cause a null reference.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [global::ProtoBuf.ProtoContractAttribute(Name=@"UnusualFilter")]
    [global::System.Serializable()]
    public partial class UnusualFilter : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        
        /// <summary>
        /// FixedSize writes every element as a four-byte fixed32; no IsPacked option is set, so
        /// each element carries its own tag.
        /// </summary>
        private readonly List<uint> _anomaly_types = new List<uint>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"anomaly_types", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public List<uint> anomaly_types
        {
            get { return _anomaly_types; }
        }

        private uint? _min_duration_ms;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"min_duration_ms", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint min_duration_ms
        {
            // Unset reads as 0; min_duration_msSpecified tells an explicit 0 from an absent
            // threshold.
            get { return _min_duration_ms ?? default(uint); }
            set
            {
                _min_duration_ms = value;
                OnPropertyChanged("min_duration_ms");
            }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool min_duration_msSpecified
        {
            get { return _min_duration_ms != null;  }
            // True on an unset field stores 0, which is then written; false clears it; no event is
            // raised.
            set { if (value == (_min_duration_ms == null)) _min_duration_ms = value ? this.min_duration_ms : (uint?)null; }
        }
        private bool ShouldSerializemin_duration_ms() => min_duration_msSpecified;
        private void Resetmin_duration_ms() => min_duration_msSpecified = false;
        
        private uint? _min_rareness;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"min_rareness", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint min_rareness
        {
            // Same rules as min_duration_ms: unset reads as 0, and only min_rarenessSpecified
            // shows whether it was sent.
            get { return _min_rareness ?? default(uint); }
            set
            {
                _min_rareness = value;
                OnPropertyChanged("min_rareness");
            }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool min_rarenessSpecified
        {
            get { return _min_rareness != null;  }
            set { if (value == (_min_rareness == null)) _min_rareness = value ? this.min_rareness : (uint?)null; }
        }
        private bool ShouldSerializemin_rareness() => min_rarenessSpecified;
        private void Resetmin_rareness() => min_rarenessSpecified = false;
        
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface member for protobuf-net; the extension store is created only when
        /// createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
}
