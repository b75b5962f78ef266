/*
 * Defines message types for device events that protobuf-net reads and writes, each carrying a
 * device_gid as field 1 and some adding optional fields. Every class has the same shape: a private
 * backing field per member, a public property whose setter stores the value and then raises
 * PropertyChanged, and, for each field after the first, a Specified flag with ShouldSerialize and
 * Reset methods that protobuf-net calls by name to decide whether to write that field. Getters
 * hide absence by returning an empty string or zero, so a caller that must know whether a value
 * arrived has to read the Specified flag. Fields a class does not declare are kept in a
 * per-instance extension object, so they survive a read-then-write round trip.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.CmnSys.Events
{
    // This is not an atomic event,
    // but it's a sequence of other
    // atomic and non-atomic events.

    [global::System.Serializable, ProtoContract(Name = @"EventDeviceUserDefinedArbitraryEventStart")]
    public class EventDeviceUserDefinedArbitraryEventStart : global::System.ComponentModel.INotifyPropertyChanged, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds the device_gid and the event name for the start message; both fields may be absent
        /// on the wire, and this type keeps no other state besides its subscribers and extension
        /// data.
        /// </summary>
        private Gid _device_gid;
        /// <summary>
        /// device_gid has no Specified flag: a null reference is the absent state, and protobuf-net
        /// writes field 1 only when the reference is non-null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_gid
        {
            // Returns the stored reference unchanged, so after reading a message without field 1
            // this is null, not a substitute value.
            get { return _device_gid; }
            // The setter raises PropertyChanged on every assignment, including null or a value
            // equal to the current one, so repeated sets produce repeated notifications.
            set
            {
                _device_gid = value;
                this.OnPropertyChanged("device_gid");
            }
        }

        /// <summary>
        /// Null here means field 2 was never set or has been cleared; any non-null string, even an
        /// empty one, counts as present and is written.
        /// </summary>
        private string _user_defined_ralvibex_event_name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"user_defined_ralvibex_event_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_defined_ralvibex_event_name
        {
            // The getter never returns null. An absent field and an explicit empty string both
            // read as "", so only user_defined_ralvibex_event_nameSpecified can tell them apart.
            get { return _user_defined_ralvibex_event_name ?? ""; }
            // Assigning null here clears presence just as setting the Specified flag to false
            // does, but only this path raises PropertyChanged.
            set
            {
                _user_defined_ralvibex_event_name = value;
                this.OnPropertyChanged("user_defined_ralvibex_event_name");
            }
        }

        /// <summary>
        /// Browsable(false) keeps the flag out of property grids, and XmlIgnore keeps it out of
        /// XML, so it works purely as a presence switch.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_defined_ralvibex_event_nameSpecified
        {
            // Presence is read from the backing field, not from the property, because the property
            // never returns null.
            get { return _user_defined_ralvibex_event_name != null; }
            // The setter changes state only when the requested presence differs from the current
            // one: with the field null, setting true gives true == true, so the field takes the
            // getter's empty string; with the field holding "abc", setting true does nothing and
            // setting false stores null. No PropertyChanged is raised on this path.
            set { if (value == (_user_defined_ralvibex_event_name == null)) _user_defined_ralvibex_event_name = value ? this.user_defined_ralvibex_event_name : (string)null; }
        }
        /// <summary>
        /// protobuf-net calls this by name before writing field 2, so an explicitly set empty
        /// string is sent while a null one is skipped.
        /// </summary>
        private bool ShouldSerializeuser_defined_ralvibex_event_name() { return user_defined_ralvibex_event_nameSpecified; }
        /// <summary>
        /// Reset goes through the Specified setter, so clearing the field this way raises no
        /// PropertyChanged.
        /// </summary>
        private void Resetuser_defined_ralvibex_event_name() { user_defined_ralvibex_event_nameSpecified = false; }
    
        /// <summary>
        /// Subscribers receive the CLR property name, which in every class here matches the wire
        /// name given in the ProtoMember attribute.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Virtual, so a subclass can intercept every notification raised by the setters; the
        /// Specified setters and Reset methods never call it.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // With no subscriber attached the event field is null and nothing is raised.
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Starts null and is created only when GetExtensionObject is called with createIfMissing
        /// true, which protobuf-net does when it meets field numbers this class does not declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it is reachable only through an IExtensible reference;
        /// passing the field by ref lets the library store a newly created extension object back
        /// into it.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    // This is not an atomic event,
    // but it's a sequence of other
    // atomic and non-atomic events.

    [global::System.Serializable, ProtoContract(Name = @"EventDeviceUserDefinedArbitraryEventStop")]
    public class EventDeviceUserDefinedArbitraryEventStop : global::System.ComponentModel.INotifyPropertyChanged, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same layout and rules as the start message, with field 2 naming the event being stopped;
        /// the two types share no base class, so a change to one does not reach the other.
        /// </summary>
        private Gid _device_gid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_gid
        {
            // Null when field 1 was absent from the incoming message.
            get { return _device_gid; }
            set
            {
                _device_gid = value;
                // Raised for every assignment, null included.
                this.OnPropertyChanged("device_gid");
            }
        }

        private string _user_defined_ralvibex_event_name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"user_defined_ralvibex_event_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_defined_ralvibex_event_name
        {
            // As in the start message, an absent field and an explicit empty string both read as
            // "" here.
            get { return _user_defined_ralvibex_event_name ?? ""; }
            set
            {
                _user_defined_ralvibex_event_name = value;
                this.OnPropertyChanged("user_defined_ralvibex_event_name");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_defined_ralvibex_event_nameSpecified
        {
            get { return _user_defined_ralvibex_event_name != null; }
            // Setting true on an absent field stores "", making it present; setting false on a
            // present field stores null; matching requests leave the field alone.
            set { if (value == (_user_defined_ralvibex_event_name == null)) _user_defined_ralvibex_event_name = value ? this.user_defined_ralvibex_event_name : (string)null; }
        }
        /// <summary>
        /// Decides whether field 2 is written; it follows the Specified flag, not the string's
        /// length.
        /// </summary>
        private bool ShouldSerializeuser_defined_ralvibex_event_name() { return user_defined_ralvibex_event_nameSpecified; }
        private void Resetuser_defined_ralvibex_event_name() { user_defined_ralvibex_event_nameSpecified = false; }
    
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Holds unknown fields for this message only; extension data is not shared between
        /// instances or types.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries an error string in field 2 alongside device_gid; the string follows the same rule as
    /// the event names above, where null means absent and any other value, even empty, is written.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"EventDeviceUserDefinedArbitraryEventError")]
    public class EventDeviceUserDefinedArbitraryEventError : global::System.ComponentModel.INotifyPropertyChanged, global::ProtoBuf.IExtensible
    {
        private Gid _device_gid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_gid
        {
            get { return _device_gid; }
            set
            {
                // Stores the reference as given; no check rejects null.
                _device_gid = value;
                this.OnPropertyChanged("device_gid");
            }
        }

        /// <summary>
        /// Null until a value is assigned or read from field 2.
        /// </summary>
        private string _user_defined_arbitrary_event_error_string;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"user_defined_arbitrary_event_error_string", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_defined_arbitrary_event_error_string
        {
            // Never returns null, so a caller formatting the error text needs no null check but
            // cannot tell absence from an empty message without the Specified flag.
            get { return _user_defined_arbitrary_event_error_string ?? ""; }
            set
            {
                _user_defined_arbitrary_event_error_string = value;
                this.OnPropertyChanged("user_defined_arbitrary_event_error_string");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_defined_arbitrary_event_error_stringSpecified
        {
            get { return _user_defined_arbitrary_event_error_string != null; }
            // With the field null, setting true stores ""; with "disk" stored, setting false
            // stores null; any other combination is a no-op.
            set { if (value == (_user_defined_arbitrary_event_error_string == null)) _user_defined_arbitrary_event_error_string = value ? this.user_defined_arbitrary_event_error_string : (string)null; }
        }
        /// <summary>
        /// protobuf-net writes field 2 only when this returns true.
        /// </summary>
        private bool ShouldSerializeuser_defined_arbitrary_event_error_string() { return user_defined_arbitrary_event_error_stringSpecified; }
        private void Resetuser_defined_arbitrary_event_error_string() { user_defined_arbitrary_event_error_stringSpecified = false; }
    
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Created lazily by protobuf-net; stays null for messages that contain only declared
        /// fields.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries a status string in field 2 alongside device_gid, with the same presence rules as the
    /// error message.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"EventDeviceUserDefinedArbitraryEventStatus")]
    public class EventDeviceUserDefinedArbitraryEventStatus : global::System.ComponentModel.INotifyPropertyChanged, global::ProtoBuf.IExtensible
    {
        private Gid _device_gid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_gid
        {
            get { return _device_gid; }
            set
            {
                _device_gid = value;
                this.OnPropertyChanged("device_gid");
            }
        }

        private string _user_defined_arbitrary_event_status_string;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"user_defined_arbitrary_event_status_string", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_defined_arbitrary_event_status_string
        {
            // Absent and empty both read as "" here.
            get { return _user_defined_arbitrary_event_status_string ?? ""; }
            set
            {
                _user_defined_arbitrary_event_status_string = value;
                this.OnPropertyChanged("user_defined_arbitrary_event_status_string");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_defined_arbitrary_event_status_stringSpecified
        {
            get { return _user_defined_arbitrary_event_status_string != null; }
            // Toggling presence on converts between null and "", never to any other value.
            set { if (value == (_user_defined_arbitrary_event_status_string == null)) _user_defined_arbitrary_event_status_string = value ? this.user_defined_arbitrary_event_status_string : (string)null; }
        }
        /// <summary>
        /// A present empty status string is still written as a zero-length field 2.
        /// </summary>
        private bool ShouldSerializeuser_defined_arbitrary_event_status_string() { return user_defined_arbitrary_event_status_stringSpecified; }
        private void Resetuser_defined_arbitrary_event_status_string() { user_defined_arbitrary_event_status_stringSpecified = false; }
    
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Holds unknown fields so they are written back when this instance is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    // The device has a wiper, but it is stalled now. This event has no AVS.

    [global::System.Serializable, ProtoContract(Name = @"EventDeviceWiperStalled")]
    public class EventDeviceWiperStalled : global::System.ComponentModel.INotifyPropertyChanged, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Only device_gid is carried, so the message type itself is the whole signal; with
        /// device_gid null and no extension data, an instance serializes to no fields at all.
        /// </summary>
        private Gid _device_gid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_gid
        {
            get { return _device_gid; }
            set
            {
                _device_gid = value;
                // Raised even when the same reference is assigned again.
                this.OnPropertyChanged("device_gid");
            }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    // The device has a wiper, and it resumes wiping now after being stalled. This event has no AVS.

    [global::System.Serializable, ProtoContract(Name = @"EventDeviceWiperResumed")]
    public class EventDeviceWiperResumed : global::System.ComponentModel.INotifyPropertyChanged, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Mirrors the stalled message field for field; nothing in this type ties a resumed event
        /// to an earlier stalled one.
        /// </summary>
        private Gid _device_gid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_gid
        {
            get { return _device_gid; }
            set
            {
                _device_gid = value;
                // Each assignment raises PropertyChanged, whether or not the value changed.
                this.OnPropertyChanged("device_gid");
            }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// Single-field message keyed by device_gid; it has no timestamp or duration field of its own.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"EventDevicePresenceDwellStart")]
    public class EventDevicePresenceDwellStart : global::System.ComponentModel.INotifyPropertyChanged, global::ProtoBuf.IExtensible
    {
        private Gid _device_gid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_gid
        {
            get { return _device_gid; }
            set
            {
                _device_gid = value;
                this.OnPropertyChanged("device_gid");
            }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// Holds only device_gid; any pairing with the dwell start message is not checked by this type.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"EventDevicePresenceDwellStop")]
    public class EventDevicePresenceDwellStop : global::System.ComponentModel.INotifyPropertyChanged, global::ProtoBuf.IExtensible
    {
        private Gid _device_gid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_gid
        {
            get { return _device_gid; }
            set
            {
                _device_gid = value;
                this.OnPropertyChanged("device_gid");
            }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// Presence start message with device_gid as its only declared field.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"EventDevicePresenceStart")]
    public class EventDevicePresenceStart : global::System.ComponentModel.INotifyPropertyChanged, global::ProtoBuf.IExtensible
    {
        private Gid _device_gid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_gid
        {
            get { return _device_gid; }
            set
            {
                _device_gid = value;
                this.OnPropertyChanged("device_gid");
            }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// Presence stop message with device_gid as its only declared field; it shares the layout of
    /// the start message but no base type.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"EventDevicePresenceStop")]
    public class EventDevicePresenceStop : global::System.ComponentModel.INotifyPropertyChanged, global::ProtoBuf.IExtensible
    {
        private Gid _device_gid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_gid
        {
            get { return _device_gid; }
            set
            {
                _device_gid = value;
                this.OnPropertyChanged("device_gid");
            }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// Holds only device_gid; the details of the anomaly appear in the stop message below, not
    /// here.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"EventDeviceUnusualStart")]
    public class EventDeviceUnusualStart : global::System.ComponentModel.INotifyPropertyChanged, global::ProtoBuf.IExtensible
    {
        private Gid _device_gid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_gid
        {
            get { return _device_gid; }
            set
            {
                _device_gid = value;
                this.OnPropertyChanged("device_gid");
            }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// Besides device_gid it has five optional scalar fields, each stored as a nullable so presence
    /// is tracked apart from the value; a zero from any getter may mean either an explicit zero or
    /// absence.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"EventDeviceUnusualStop")]
    public class EventDeviceUnusualStop : global::System.ComponentModel.INotifyPropertyChanged, global::ProtoBuf.IExtensible
    {
        private Gid _device_gid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_gid
        {
            get { return _device_gid; }
            set
            {
                _device_gid = value;
                this.OnPropertyChanged("device_gid");
            }
        }

        /// <summary>
        /// Null means field 2 is absent; the public property exposes a plain ulong.
        /// </summary>
        private ulong? _anomaly_id;
        /// <summary>
        /// TwosComplement writes a plain varint: an id below 128 takes one byte, and the largest
        /// ulong takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"anomaly_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong anomaly_id
        {
            // Returns 0 when the field is absent.
            get { return _anomaly_id ?? default(ulong); }
            set
            {
                // Assigning 0 still makes the field present, so ShouldSerializeanomaly_id then
                // returns true and a zero is written.
                _anomaly_id = value;
                this.OnPropertyChanged("anomaly_id");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool anomaly_idSpecified
        {
            get { return _anomaly_id != null; }
            // Setting true on an absent field stores the getter's result, 0, so presence is gained
            // with value zero; setting false clears it to null.
            set { if (value == (_anomaly_id == null)) _anomaly_id = value ? this.anomaly_id : (ulong?)null;  }
        }
        /// <summary>
        /// Follows the nullable's state, not the value, so an explicit zero is still sent.
        /// </summary>
        private bool ShouldSerializeanomaly_id() { return anomaly_idSpecified; }
        private void Resetanomaly_id() { anomaly_idSpecified = false; }

        /// <summary>
        /// Null means field 3 is absent.
        /// </summary>
        private uint? _anomaly_type;
        /// <summary>
        /// Written as a plain varint, so a uint takes from one to five bytes depending on its size.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"anomaly_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint anomaly_type
        {
            // An absent type reads as 0, the same as an explicit type 0.
            get { return _anomaly_type ?? default(uint); }
            set
            {
                _anomaly_type = value;
                this.OnPropertyChanged("anomaly_type");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool anomaly_typeSpecified
        {
            get { return _anomaly_type != null; }
            // Turning presence on for an absent field stores 0; turning it off discards whatever
            // was stored.
            set { if (value == (_anomaly_type == null)) _anomaly_type = value ? this.anomaly_type : (uint?)null;  }
        }
        private bool ShouldSerializeanomaly_type() { return anomaly_typeSpecified; }
        private void Resetanomaly_type() { anomaly_typeSpecified = false; }

        /// <summary>
        /// Null means field 4 is absent.
        /// </summary>
        private long? _time_first_seen;
        /// <summary>
        /// FixedSize writes the long as eight bytes whatever its value, so a negative value costs
        /// the same as a positive one, unlike a plain varint that would take ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"time_first_seen", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public long time_first_seen
        {
            // Absent reads as 0, so a caller cannot distinguish a missing time from a stored zero
            // without time_first_seenSpecified.
            get { return _time_first_seen ?? default(long); }
            set
            {
                _time_first_seen = value;
                this.OnPropertyChanged("time_first_seen");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool time_first_seenSpecified
        {
            get { return _time_first_seen != null; }
            // Enabling presence on an absent field stores 0 and then writes it.
            set { if (value == (_time_first_seen == null)) _time_first_seen = value ? this.time_first_seen : (long?)null;  }
        }
        private bool ShouldSerializetime_first_seen() { return time_first_seenSpecified; }
        private void Resettime_first_seen() { time_first_seenSpecified = false; }

        /// <summary>
        /// No check ties this value to time_first_seen; the two are set, read and written
        /// independently.
        /// </summary>
        private long? _time_last_seen;
        /// <summary>
        /// Also written as eight fixed bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"time_last_seen", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public long time_last_seen
        {
            get { return _time_last_seen ?? default(long); }
            set
            {
                _time_last_seen = value;
                this.OnPropertyChanged("time_last_seen");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool time_last_seenSpecified
        {
            get { return _time_last_seen != null; }
            // Enabling presence stores 0; disabling it nulls the field so field 5 is skipped.
            set { if (value == (_time_last_seen == null)) _time_last_seen = value ? this.time_last_seen : (long?)null;  }
        }
        private bool ShouldSerializetime_last_seen() { return time_last_seenSpecified; }
        private void Resettime_last_seen() { time_last_seenSpecified = false; }

        /// <summary>
        /// Null means field 6 is absent.
        /// </summary>
        private uint? _anomaly_rareness;
        /// <summary>
        /// Written as a plain varint, from one to five bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"anomaly_rareness", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint anomaly_rareness
        {
            // Absent reads as 0.
            get { return _anomaly_rareness ?? default(uint); }
            set
            {
                _anomaly_rareness = value;
                this.OnPropertyChanged("anomaly_rareness");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool anomaly_rarenessSpecified
        {
            get { return _anomaly_rareness != null; }
            // Enabling presence on an absent field stores 0; disabling it discards the stored
            // value.
            set { if (value == (_anomaly_rareness == null)) _anomaly_rareness = value ? this.anomaly_rareness : (uint?)null;  }
        }
        /// <summary>
        /// Field 6 is written whenever a value, zero included, has been stored.
        /// </summary>
        private bool ShouldSerializeanomaly_rareness() { return anomaly_rarenessSpecified; }
        private void Resetanomaly_rareness() { anomaly_rarenessSpecified = false; }
    
        /// <summary>
        /// Raised by each of the six setters, never by the Specified setters or Reset methods.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Lazily created by protobuf-net; holds any field numbers beyond the six declared here.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// Single-field message keyed by device_gid; it carries no failure detail of its own.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"EventDeviceLongFailed")]
    public class EventDeviceLongFailed : global::System.ComponentModel.INotifyPropertyChanged, global::ProtoBuf.IExtensible
    {
        private Gid _device_gid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_gid
        {
            get { return _device_gid; }
            set
            {
                _device_gid = value;
                this.OnPropertyChanged("device_gid");
            }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// Holds only device_gid; nothing here records when or why the pause happened.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"EventDevicePaused")]
    public class EventDevicePaused : global::System.ComponentModel.INotifyPropertyChanged, global::ProtoBuf.IExtensible
    {
        private Gid _device_gid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_gid
        {
            get { return _device_gid; }
            set
            {
                _device_gid = value;
                this.OnPropertyChanged("device_gid");
            }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same single-field layout as the paused message; no check in this type requires a pause to
    /// precede it.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"EventDeviceResumed")]
    public class EventDeviceResumed : global::System.ComponentModel.INotifyPropertyChanged, global::ProtoBuf.IExtensible
    {
        private Gid _device_gid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_gid
        {
            get { return _device_gid; }
            set
            {
                // Stores the reference as given, null included, and then notifies subscribers.
                _device_gid = value;
                this.OnPropertyChanged("device_gid");
            }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Extension storage for this instance only; it stays null until protobuf-net or a caller
        /// asks for it to be created.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}
