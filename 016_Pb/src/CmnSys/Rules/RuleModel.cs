/*
 * Defines the protobuf-net messages that carry rule settings: globbing limits, device and user or
 * group selections, time and duration values, size, fraction, on/off, plate lists, text and e-mail
 * payloads. Scalar fields sit in nullable backing fields so a class can tell "never set" from "set
 * to the default", and protobuf-net calls the paired ShouldSerialize method so only present fields
 * are written. Repeated fields are get-only lists that the serializer fills in place and that
 * write nothing when empty. Property setters raise PropertyChanged, and every class keeps unknown
 * wire fields in an extension object so they survive a read-and-write round trip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace Pb.CmnSys.Rules
{
    /// <summary>
    /// Two optional numbers that start absent, so a fresh instance serializes to zero bytes until
    /// one of the setters or Specified switches runs.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RuleGlobParams")]
    public class RuleGlobParams : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null means the field is absent; the public property reads it as 0, so only
        /// globbing_maxSpecified tells unset apart from an explicit 0.
        /// </summary>
        private uint? _globbing_max;
        /// <summary>
        /// Signed 64-bit varint: with TwosComplement a negative value takes ten bytes on the wire,
        /// while a small positive one takes one or two.
        /// </summary>
        private long? _globbing_interval;
        /// <summary>
        /// Holds fields read from the wire whose numbers this class does not declare; it stays null
        /// until GetExtensionObject is asked to create it.
        /// </summary>
        private IExtension extensionObject;
        public RuleGlobParams() {}

        /// <summary>
        /// Field 1 is written as a plain varint, so 300 encodes in two bytes and values up to 127
        /// in one.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"globbing_max", DataFormat = DataFormat.TwosComplement)]
        public uint globbing_max
        {
          get { return _globbing_max.GetValueOrDefault(); }
          // Any assignment, including 0, makes the field present so it will be serialized, and the
          // event fires even if the value did not change.
          set { _globbing_max = value; OnPropertyChanged(nameof(globbing_max)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool globbing_maxSpecified
        {
            get { return _globbing_max != null; }
            // Acts only when the request changes presence. True while null stores the current
            // reading (0), and false while set discards the value; the other two cases do nothing.
            // For example, absent then Specified = true gives a stored 0 that is written out. This
            // path raises no PropertyChanged.
            set { if (value == (_globbing_max == null)) _globbing_max = value ? this.globbing_max : (uint?)null; }
        }
        /// <summary>
        /// protobuf-net and ComponentModel find ShouldSerialize&lt;Name&gt; and Reset&lt;Name&gt;
        /// by matching the property name, so renaming the property without renaming these breaks
        /// the lookup.
        /// </summary>
        private bool ShouldSerializeglobbing_max() => globbing_maxSpecified;
        /// <summary>
        /// Clears presence, returning the property to its unset reading of 0 without firing
        /// PropertyChanged.
        /// </summary>
        private void Resetglobbing_max() => globbing_maxSpecified = false;

        [ProtoMember(2, IsRequired = false, Name = @"globbing_interval", DataFormat = DataFormat.TwosComplement)]
        public long globbing_interval
        {
          get { return _globbing_interval.GetValueOrDefault(); }
          set { _globbing_interval = value; OnPropertyChanged(nameof(globbing_interval)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool globbing_intervalSpecified
        {
            get { return _globbing_interval != null; }
            // Same presence rule as globbing_maxSpecified: switching it on while absent stores 0.
            set { if (value == (_globbing_interval == null)) _globbing_interval = value ? this.globbing_interval : (long?)null; }
        }
        private bool ShouldSerializeglobbing_interval() => globbing_intervalSpecified;
        private void Resetglobbing_interval() => globbing_intervalSpecified = false;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when at least one handler is attached; a derived class can
        /// override it to react to every setter.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
               PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Explicit IExtensible member used by protobuf-net: with createIfMissing true it allocates
        /// the extension store on first use, and with false it returns null when no unknown fields
        /// were read.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Holds only a repeated list of device Gids. Adding or removing items changes the list in
    /// place and raises no PropertyChanged.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RuleParamDeviceList")]
    public class RuleParamDeviceList : IExtensible, INotifyPropertyChanged
    {
        private IExtension extensionObject;
        public RuleParamDeviceList() {}

        /// <summary>
        /// Created once and never replaced. protobuf-net adds decoded items to this instance, so
        /// deserializing into an object that already holds Gids appends to them rather than
        /// replacing them.
        /// </summary>
        private readonly List<Gid> _device_gids = new List<Gid>();
        /// <summary>
        /// Each Gid is written as its own length-delimited entry under field 1. An empty list
        /// writes nothing, so empty and absent cannot be told apart after a round trip.
        /// </summary>
        [ProtoMember(1, Name = @"device_gids", DataFormat = DataFormat.Default)]
        public List<Gid> device_gids => _device_gids;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
               PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wraps a single device Gid as a nested message in field 1.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RuleParamDevice")]
    public class RuleParamDevice : IExtensible, INotifyPropertyChanged
    {
        private Gid _device_gid;
        private IExtension extensionObject;
        public RuleParamDevice() {}

        /// <summary>
        /// A null Gid is absent and is left out of the output; the DefaultValue(null) attribute
        /// records null as the default.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"device_gid", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue((string)null)]
        public Gid device_gid
        {
            get { return _device_gid; }
            // Stores the given reference, so later changes inside that Gid are visible here
            // without any PropertyChanged from this class.
            set { _device_gid = value; OnPropertyChanged(nameof(device_gid)); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
               PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries user and group identifiers as raw byte arrays in two independent repeated fields, 1
    /// and 2.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RuleParamUserList")]
    public class RuleParamUserList : IExtensible, INotifyPropertyChanged
    {
        private IExtension extensionObject;
        public RuleParamUserList() {}

        /// <summary>
        /// List&lt;byte[]&gt; compares elements by reference, so Contains or Remove with a separate
        /// array holding the same bytes finds nothing; compare the contents instead.
        /// </summary>
        private readonly List<byte[]> _user_ids = new List<byte[]>();
        [ProtoMember(1, Name = @"user_ids", DataFormat = DataFormat.Default)]
        public List<byte[]> user_ids => _user_ids;

        private readonly List<byte[]> _group_ids = new List<byte[]>();
        [ProtoMember(2, Name = @"group_ids", DataFormat = DataFormat.Default)]
        public List<byte[]> group_ids => _group_ids;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
               PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name = @"RuleParamTime")]
    public class RuleParamTime : IExtensible, INotifyPropertyChanged
    {
        private long? _time;
        private IExtension extensionObject;
        public RuleParamTime() {}

        /// <summary>
        /// FixedSize writes this as exactly 8 bytes whatever the magnitude, so 1 and long.MaxValue
        /// cost the same, and negatives do not grow to ten bytes as a varint would.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"time", DataFormat = DataFormat.FixedSize)]
        public long time
        {
          get { return _time.GetValueOrDefault(); }
          set { _time = value; OnPropertyChanged(nameof(time)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool timeSpecified
        {
            get { return _time != null; }
            // Switching presence on while absent stores 0, which is then written as eight zero
            // bytes.
            set { if (value == (_time == null)) _time = value ? this.time : (long?)null; }
        }
        private bool ShouldSerializetime() => timeSpecified;
        private void Resettime() => timeSpecified = false;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
               PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name = @"RuleParamSeconds")]
    public class RuleParamSeconds : IExtensible, INotifyPropertyChanged
    {
        private uint? _seconds;
        private IExtension extensionObject;
        public RuleParamSeconds() {}

        /// <summary>
        /// Unsigned, so the value cannot be negative and tops out at 4294967295. A present 0
        /// differs from absent only through secondsSpecified.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"seconds", DataFormat = DataFormat.TwosComplement)]
        public uint seconds
        {
          get { return _seconds.GetValueOrDefault(); }
          set { _seconds = value; OnPropertyChanged(nameof(seconds)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool secondsSpecified
        {
            get { return _seconds != null; }
            set { if (value == (_seconds == null)) _seconds = value ? this.seconds : (uint?)null; }
        }
        private bool ShouldSerializeseconds() => secondsSpecified;
        private void Resetseconds() => secondsSpecified = false;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
               PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name = @"RuleParamMilliseconds")]
    public class RuleParamMilliseconds : IExtensible, INotifyPropertyChanged
    {
        private uint? _milliseconds;
        private IExtension extensionObject;
        public RuleParamMilliseconds() {}

        /// <summary>
        /// As a uint this tops out at 4294967295 milliseconds, about 49.7 days.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"milliseconds", DataFormat = DataFormat.TwosComplement)]
        public uint milliseconds
        {
          get { return _milliseconds.GetValueOrDefault(); }
          set { _milliseconds = value; OnPropertyChanged(nameof(milliseconds)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool millisecondsSpecified
        {
            get { return _milliseconds != null; }
            set { if (value == (_milliseconds == null)) _milliseconds = value ? this.milliseconds : (uint?)null; }
        }
        private bool ShouldSerializemilliseconds() => millisecondsSpecified;
        private void Resetmilliseconds() => millisecondsSpecified = false;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
               PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name = @"RuleParamStringMessage")]
    public class RuleParamStringMessage : IExtensible, INotifyPropertyChanged
    {
        private string _message;
        private IExtension extensionObject;
        public RuleParamStringMessage() {}

        [ProtoMember(1, IsRequired = false, Name = @"message", DataFormat = DataFormat.Default)]
        public string message
        {
          // Absent reads as the empty string, so "" and unset look the same through this property;
          // check messageSpecified to tell them apart.
          get { return _message ?? ""; }
          // Assigning null makes the field absent again, while assigning "" makes it present and
          // writes an empty string.
          set { _message = value; OnPropertyChanged(nameof(message)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool messageSpecified
        {
            get { return _message != null; }
            // Switching presence on while null stores "", the getter's reading.
            set { if (value == (_message == null)) _message = value ? this.message : (string)null; }
        }
        private bool ShouldSerializemessage() => messageSpecified;
        private void Resetmessage() => messageSpecified = false;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
               PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Combines a nested e-mail message in field 1 with user and group id lists in fields 2 and 3,
    /// the same shape as RuleParamUserList under shifted field numbers.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RuleParamEmailMessage")]
    public class RuleParamEmailMessage : IExtensible, INotifyPropertyChanged
    {
        private Pb.CmnSys.Email.EmailMessage _email_message;
        private IExtension extensionObject;
        public RuleParamEmailMessage() {}

        /// <summary>
        /// Null leaves field 1 out of the output. The EmailMessage is stored by reference, so edits
        /// made to it afterwards show up here without raising this class's PropertyChanged.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"email_message", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue((string)null)]
        public Pb.CmnSys.Email.EmailMessage email_message
        {
            get { return _email_message; }
            set { _email_message = value; OnPropertyChanged(nameof(email_message)); }
        }

        /// <summary>
        /// Byte-array entries compare by reference, as in RuleParamUserList, and the serializer
        /// appends into these lists in place.
        /// </summary>
        private readonly List<byte[]> _user_ids = new List<byte[]>();
        [ProtoMember(2, Name = @"user_ids", DataFormat = DataFormat.Default)]
        public List<byte[]> user_ids => _user_ids;

        private readonly List<byte[]> _group_ids = new List<byte[]>();
        [ProtoMember(3, Name = @"group_ids", DataFormat = DataFormat.Default)]
        public List<byte[]> group_ids => _group_ids;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
               PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name = @"RuleParamSizeMB")]
    public class RuleParamSizeMB : IExtensible, INotifyPropertyChanged
    {
        private uint? _size_mb;
        private IExtension extensionObject;
        public RuleParamSizeMB() {}

        /// <summary>
        /// Plain varint of an unsigned count; a value of 0 is still written when size_mbSpecified
        /// is true.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"size_mb", DataFormat = DataFormat.TwosComplement)]
        public uint size_mb
        {
          get { return _size_mb.GetValueOrDefault(); }
          set { _size_mb = value; OnPropertyChanged(nameof(size_mb)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool size_mbSpecified
        {
            get { return _size_mb != null; }
            set { if (value == (_size_mb == null)) _size_mb = value ? this.size_mb : (uint?)null; }
        }
        private bool ShouldSerializesize_mb() => size_mbSpecified;
        private void Resetsize_mb() => size_mbSpecified = false;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
               PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Holds one float in field 1. The setter stores any float, including negatives, values above 1
    /// and NaN, because this class checks no range.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RuleParamFloat0To1")]
    public class RuleParamFloat0To1 : IExtensible, INotifyPropertyChanged
    {
        private float? _val;
        private IExtension extensionObject;
        public RuleParamFloat0To1() {}

        /// <summary>
        /// A float is written as 4 bytes here, whatever its value.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"val", DataFormat = DataFormat.FixedSize)]
        public float val
        {
          get { return _val.GetValueOrDefault(); }
          set { _val = value; OnPropertyChanged(nameof(val)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool valSpecified
        {
            get { return _val != null; }
            // Switching presence on while absent stores 0.0.
            set { if (value == (_val == null)) _val = value ? this.val : (float?)null; }
        }
        private bool ShouldSerializeval() => valSpecified;
        private void Resetval() => valSpecified = false;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
               PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Plates are written as separate length-delimited strings under field 1, keeping list order
    /// and any duplicates.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RuleParamLicensePlates")]
    public class RuleParamLicensePlates : IExtensible, INotifyPropertyChanged
    {
        private IExtension extensionObject;
        public RuleParamLicensePlates() {}

        private readonly List<string> _license_plates = new List<string>();
        [ProtoMember(1, Name = @"license_plates", DataFormat = DataFormat.Default)]
        public List<string> license_plates => _license_plates;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
               PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name = @"RuleParamMinutes")]
    public class RuleParamMinutes : IExtensible, INotifyPropertyChanged
    {
        private uint? _minutes;
        private IExtension extensionObject;
        public RuleParamMinutes() {}

        /// <summary>
        /// Unsigned varint, from 0 up to 4294967295; 0 is written only when minutesSpecified is
        /// true.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"minutes", DataFormat = DataFormat.TwosComplement)]
        public uint minutes
        {
          get { return _minutes.GetValueOrDefault(); }
          set { _minutes = value; OnPropertyChanged(nameof(minutes)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool minutesSpecified
        {
            get { return _minutes != null; }
            set { if (value == (_minutes == null)) _minutes = value ? this.minutes : (uint?)null; }
        }
        private bool ShouldSerializeminutes() => minutesSpecified;
        private void Resetminutes() => minutesSpecified = false;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
               PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name = @"RuleParamOnOff")]
    public class RuleParamOnOff : IExtensible, INotifyPropertyChanged
    {
        private bool? _val;
        private IExtension extensionObject;
        public RuleParamOnOff() {}

        /// <summary>
        /// A bool is encoded as a single varint byte, 0 or 1, after the field key.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"val", DataFormat = DataFormat.Default)]
        public bool val
        {
          // An absent value reads as false, so check valSpecified to tell off from unset.
          get { return _val.GetValueOrDefault(); }
          set { _val = value; OnPropertyChanged(nameof(val)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool valSpecified
        {
            get { return _val != null; }
            // Switching presence on while absent stores false, which is then written as 0.
            set { if (value == (_val == null)) _val = value ? this.val : (bool?)null; }
        }
        private bool ShouldSerializeval() => valSpecified;
        private void Resetval() => valSpecified = false;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
               PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
