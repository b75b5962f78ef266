/*
 * Declares protobuf-net contracts for a set of request and response messages whose payloads are
 * built from types in Pb.CmnServ.Consistency. Every class is a plain data holder: ProtoContract
 * and ProtoMember attributes fix the field numbers and names on the wire, and protobuf-net reads
 * and writes the objects by reflecting over them. Repeated fields are get-only lists that the
 * deserializer fills in place. Optional scalars sit in nullable backing fields, so an unset field
 * can be told apart from one set to its default value. Every class also implements IExtensible,
 * keeping unknown fields in a lazily created extension object so they survive a read-then-write
 * round trip, and INotifyPropertyChanged, which the scalar setters raise. The classes share no
 * state and need no call order beyond setting fields before serializing.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.Rpc.SvcTestSys
{

    /// <summary>
    /// Field 1 is a repeated GetEntriesRsp. With no items nothing is written for it, so an empty
    /// list and a missing field decode the same way.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ConsistencyGetEntriesRsp")]
    public class ConsistencyGetEntriesRsp : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// The list is created once and never replaced. protobuf-net adds decoded items to this
        /// existing instance, so merging into an object that already holds items appends to them
        /// rather than overwriting them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.CmnServ.Consistency.GetEntriesRsp> _domains = new global::System.Collections.Generic.List<Pb.CmnServ.Consistency.GetEntriesRsp>();
        /// <summary>
        /// For a message type, DataFormat.Default writes each item as its own length-prefixed
        /// sub-message under tag 1, in list order.
        /// </summary>
        [ProtoMember(1, Name = @"domains", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.CmnServ.Consistency.GetEntriesRsp> domains
        {
            // Callers change the contents through this reference. Because there is no setter,
            // adding or removing items raises no PropertyChanged.
            get { return _domains; }
        }

        /// <summary>
        /// Stays null until GetExtensionObject is called with createIfMissing true, which
        /// protobuf-net does when it meets a field number this contract does not declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Only setters of declared scalar fields raise this event. This class has none, so nothing
        /// in it raises the event.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is attached. Callers pass the contract field name, which
        /// matches the C# property name.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Passes the field by reference so the helper can allocate and store the extension the
        /// first time it is needed. With createIfMissing false and nothing stored, the stored null
        /// is returned.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same shape as the GetEntries response, except that field 1 repeats RemEntriesReq items.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ConsistencyRemEntriesReq")]
    public class ConsistencyRemEntriesReq : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// Readonly, so this instance lasts as long as the object does. Empty it with Clear rather
        /// than by assigning a new list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.CmnServ.Consistency.RemEntriesReq> _domains = new global::System.Collections.Generic.List<Pb.CmnServ.Consistency.RemEntriesReq>();
        [ProtoMember(1, Name = @"domains", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.CmnServ.Consistency.RemEntriesReq> domains
        {
            get { return _domains; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Field 1 repeats RemEntriesRsp items. The list handling and extension handling match the
    /// classes above.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ConsistencyRemEntriesRsp")]
    public class ConsistencyRemEntriesRsp : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// Starts empty, so a response decoded from zero bytes carries an empty list, never null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.CmnServ.Consistency.RemEntriesRsp> _domains = new global::System.Collections.Generic.List<Pb.CmnServ.Consistency.RemEntriesRsp>();
        [ProtoMember(1, Name = @"domains", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.CmnServ.Consistency.RemEntriesRsp> domains
        {
            get { return _domains; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Field 1 repeats SynEntriesReq items, with the same get-only list handling.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ConsistencySynEntriesReq")]
    public class ConsistencySynEntriesReq : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// Never null. Decoded items are appended to this instance.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.CmnServ.Consistency.SynEntriesReq> _domains = new global::System.Collections.Generic.List<Pb.CmnServ.Consistency.SynEntriesReq>();
        [ProtoMember(1, Name = @"domains", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.CmnServ.Consistency.SynEntriesReq> domains
        {
            get { return _domains; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Field 1 repeats SynEntriesRsp items.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ConsistencySynEntriesRsp")]
    public class ConsistencySynEntriesRsp : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// An empty list writes no bytes for tag 1.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.CmnServ.Consistency.SynEntriesRsp> _domains = new global::System.Collections.Generic.List<Pb.CmnServ.Consistency.SynEntriesRsp>();
        [ProtoMember(1, Name = @"domains", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.CmnServ.Consistency.SynEntriesRsp> domains
        {
            get { return _domains; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Declares no fields, so a fresh instance serializes to zero bytes. Any field that arrives is
    /// kept only in the extension object and written back out unchanged.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ConsistencyGetDomainsReq")]
    public class ConsistencyGetDomainsReq : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// The only state in this class. It holds whatever unknown fields were decoded.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Field 1 repeats Domain items.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ConsistencyGetDomainsRsp")]
    public class ConsistencyGetDomainsRsp : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Created once here. Callers read it or add to it in place.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.CmnServ.Consistency.Domain> _domains = new global::System.Collections.Generic.List<Pb.CmnServ.Consistency.Domain>();
        [ProtoMember(1, Name = @"domains", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.CmnServ.Consistency.Domain> domains
        {
            get { return _domains; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// No declared fields. As with the other empty messages, its encoded form is empty unless
    /// extension data was read into it.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ConsistencyClearEntriesReq")]
    public class ConsistencyClearEntriesReq : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {

        private global::ProtoBuf.IExtension extensionObject;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same empty shape as the request above.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ConsistencyClearEntriesRsp")]
    public class ConsistencyClearEntriesRsp : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {

        private global::ProtoBuf.IExtension extensionObject;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries one optional bool at field 1, using the nullable-plus-Specified pattern that the
    /// later optional scalars repeat.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ConsistencyConfigureReq")]
    public class ConsistencyConfigureReq : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// Null means the field is absent. False and true are both explicit values that get
        /// written.
        /// </summary>
        private bool? _ignoreNotifications;
        /// <summary>
        /// IsRequired false lets the field be left out of the encoding when
        /// ShouldSerializeignoreNotifications returns false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ignoreNotifications", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool ignoreNotifications
        {
            // An unset field reads as false, so this getter alone cannot tell unset from an
            // explicit false. Check ignoreNotificationsSpecified for that.
            get { return _ignoreNotifications ?? default(bool); }
            // Any assignment, including false, marks the field present and notifies listeners.
            set { _ignoreNotifications = value; OnPropertyChanged("ignoreNotifications"); }
        }
        /// <summary>
        /// Hidden from XmlSerializer and from property grids, so only code and the protobuf path
        /// see the presence flag.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ignoreNotificationsSpecified
        {
            // Presence is simply whether the backing field holds a value.
            get { return _ignoreNotifications != null; }
            set
            {
                // Acts only when the request changes presence. Setting true on an unset field
                // stores the current getter value, and setting false on a set field clears it.
                // Example: on a new instance, setting this to true stores false, so field 1 is
                // then written as false; setting it to false afterwards returns the backing field
                // to null. This path raises no PropertyChanged.
                if (value == (_ignoreNotifications == null)) _ignoreNotifications = value
                        ? ignoreNotifications
                        : (bool?)null;
            }
        }
        /// <summary>
        /// Follows the ShouldSerialize naming pattern that serializers find by reflection, which is
        /// why it can stay private. Returning false drops field 1 from the output.
        /// </summary>
        private bool ShouldSerializeignoreNotifications() => ignoreNotificationsSpecified;
        /// <summary>
        /// Clears presence through the Specified setter, which puts the backing field back to null.
        /// </summary>
        private void ResetignoreNotifications() => ignoreNotificationsSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Reply with one optional bool at field 1, handled the same way as ignoreNotifications in the
    /// request.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ConsistencyConfigureRsp")]
    public class ConsistencyConfigureRsp : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null until a value is set or decoded.
        /// </summary>
        private bool? _pleaseCompile;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"pleaseCompile", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool pleaseCompile
        {
            // Unset reads as false, the same as an explicit false.
            get { return _pleaseCompile ?? default(bool); }
            set { _pleaseCompile = value; OnPropertyChanged("pleaseCompile"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool pleaseCompileSpecified
        {
            get { return _pleaseCompile != null; }
            set
            {
                // Example: on a decoded reply without field 1, setting pleaseCompileSpecified to
                // true stores false and makes the field present. This path only re-reads the value
                // and never flips it.
                if (value == (_pleaseCompile == null)) _pleaseCompile = value
                        ? pleaseCompile
                        : (bool?)null;
            }
        }
        /// <summary>
        /// Decides whether field 1 appears when this reply is serialized.
        /// </summary>
        private bool ShouldSerializepleaseCompile() => pleaseCompileSpecified;
        private void ResetpleaseCompile() => pleaseCompileSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Empty message. It serializes to nothing unless unknown fields were read into it.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ConsistencyForceSyncReq")]
    public class ConsistencyForceSyncReq : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        private global::ProtoBuf.IExtension extensionObject;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Reply counterpart with no declared fields.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ConsistencyForceSyncRsp")]
    public class ConsistencyForceSyncRsp : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        private global::ProtoBuf.IExtension extensionObject;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries four optional fields, a string and three uints. Each has its own presence flag, so
    /// any subset can be sent.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ConsistencyStartMessagingReq")]
    public class ConsistencyStartMessagingReq : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means absent. An empty string set on purpose is present and is encoded with length
        /// zero.
        /// </summary>
        private string _key;
        /// <summary>
        /// The default format for a string writes its UTF-8 bytes with a length prefix under tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string key
        {
            // Unset reads as an empty string, so callers never see null here. Use keySpecified to
            // tell the two apart.
            get { return _key ?? ""; }
            // Assigning null through this setter also clears presence, since keySpecified checks
            // only for null.
            set { _key = value; OnPropertyChanged("key"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool keySpecified
        {
            get { return _key != null; }
            set
            {
                // Setting true on an unset key stores the getter's empty string, making field 1
                // present with zero length. Setting false on a set key drops it back to null.
                if (value == (_key == null)) _key = value
                        ? key
                        : (string)null;
            }
        }
        private bool ShouldSerializekey() => keySpecified;
        private void Resetkey() => keySpecified = false;

        /// <summary>
        /// Null means seed is absent. A zero set explicitly is still written.
        /// </summary>
        private uint? _seed;
        /// <summary>
        /// TwosComplement on a uint writes a plain varint: values below 128 take one byte, and the
        /// largest uint takes five.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"seed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint seed
        {
            // Unset reads as 0.
            get { return _seed ?? default(uint); }
            set { _seed = value; OnPropertyChanged("seed"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool seedSpecified
        {
            get { return _seed != null; }
            set
            {
                // Same presence toggle: true on an unset field stores 0, and false on a set field
                // clears it.
                if (value == (_seed == null)) _seed = value
                        ? seed
                        : (uint?)null;
            }
        }
        private bool ShouldSerializeseed() => seedSpecified;
        private void Resetseed() => seedSpecified = false;

        /// <summary>
        /// Backing store for field 3. Null means absent.
        /// </summary>
        private uint? _repeat_period_ms;
        /// <summary>
        /// Varint encoded like seed, so small values stay short on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"repeat_period_ms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint repeat_period_ms
        {
            // An unset period and a period of 0 both read as 0 here. Use repeat_period_msSpecified
            // to separate them.
            get { return _repeat_period_ms ?? default(uint); }
            set { _repeat_period_ms = value; OnPropertyChanged("repeat_period_ms"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool repeat_period_msSpecified
        {
            get { return _repeat_period_ms != null; }
            set
            {
                // True on an unset field stores 0 and makes field 3 present. False on a set field
                // clears it.
                if (value == (_repeat_period_ms == null)) _repeat_period_ms = value
                        ? repeat_period_ms
                        : (uint?)null;
            }
        }
        private bool ShouldSerializerepeat_period_ms() => repeat_period_msSpecified;
        private void Resetrepeat_period_ms() => repeat_period_msSpecified = false;

        /// <summary>
        /// Backing store for field 4. Null means absent.
        /// </summary>
        private uint? _repeat_duration_ms;
        /// <summary>
        /// Varint encoded, like the other two uints in this message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"repeat_duration_ms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint repeat_duration_ms
        {
            // Unset reads as 0, indistinguishable here from an explicit 0.
            get { return _repeat_duration_ms ?? default(uint); }
            set { _repeat_duration_ms = value; OnPropertyChanged("repeat_duration_ms"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool repeat_duration_msSpecified
        {
            get { return _repeat_duration_ms != null; }
            set
            {
                // Same presence toggle as the other optional fields. It raises no PropertyChanged.
                if (value == (_repeat_duration_ms == null)) _repeat_duration_ms = value
                        ? repeat_duration_ms
                        : (uint?)null;
            }
        }
        private bool ShouldSerializerepeat_duration_ms() => repeat_duration_msSpecified;
        private void Resetrepeat_duration_ms() => repeat_duration_msSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Reply with no declared fields.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ConsistencyStartMessagingRsp")]
    public class ConsistencyStartMessagingRsp : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {

        private global::ProtoBuf.IExtension extensionObject;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Request with no declared fields. Its encoded form is empty unless extension data is present.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ConsistencyStopMessagingReq")]
    public class ConsistencyStopMessagingReq : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {

        private global::ProtoBuf.IExtension extensionObject;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Empty reply. Unknown fields are retained through the extension object.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ConsistencyStopMessagingRsp")]
    public class ConsistencyStopMessagingRsp : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {

        private global::ProtoBuf.IExtension extensionObject;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// One optional bool at field 1, with the same presence handling as the configure messages.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ConsistencyEnableRecordingReq")]
    public class ConsistencyEnableRecordingReq : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means absent. False set explicitly is still written.
        /// </summary>
        private bool? _enable;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"enable", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool enable
        {
            // Unset reads as false, which looks the same as an explicit false until
            // enableSpecified is checked.
            get { return _enable ?? default(bool); }
            set { _enable = value; OnPropertyChanged("enable"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool enableSpecified
        {
            get { return _enable != null; }
            set
            {
                // Example: if a decoded request lacked field 1 and enableSpecified is then set to
                // true, the field becomes present with false and is written on the next serialize.
                if (value == (_enable == null)) _enable = value
                        ? enable
                        : (bool?)null;
            }
        }
        /// <summary>
        /// Controls whether field 1 is emitted.
        /// </summary>
        private bool ShouldSerializeenable() => enableSpecified;
        private void Resetenable() => enableSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Reply with no declared fields.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ConsistencyEnableRecordingRsp")]
    public class ConsistencyEnableRecordingRsp : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {

        private global::ProtoBuf.IExtension extensionObject;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Request with no declared fields.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ConsistencyGetRecordingReq")]
    public class ConsistencyGetRecordingReq : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        private global::ProtoBuf.IExtension extensionObject;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Pairs an optional Entry sub-message with an optional fixed-width uint.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ConsistencyTestEntry")]
    public class ConsistencyTestEntry : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// A reference type needs no Specified flag, because null already means the field is
        /// absent.
        /// </summary>
        private Pb.CmnServ.Consistency.Entry _entry;

        /// <summary>
        /// DefaultValue(null) marks null as the default, so a null entry is left out of the output.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"entry", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnServ.Consistency.Entry entry
        {
            // Returns null when unset, unlike the scalar getters in this file, so callers must
            // check before use.
            get { return _entry; }
            // Setting null removes the sub-message from the encoding and still raises
            // PropertyChanged.
            set { _entry = value; OnPropertyChanged("entry"); }
        }
        /// <summary>
        /// Null means absent.
        /// </summary>
        private uint? _timestamp_ms;
        /// <summary>
        /// FixedSize on a uint writes exactly four bytes whatever the value, so 0 and 4,294,967,295
        /// cost the same. A peer reading it must expect fixed32 rather than a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"timestamp_ms", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint timestamp_ms
        {
            // Unset reads as 0.
            get { return _timestamp_ms ?? default(uint); }
            set { _timestamp_ms = value; OnPropertyChanged("timestamp_ms"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool timestamp_msSpecified
        {
            get { return _timestamp_ms != null; }
            set
            {
                // True on an unset field stores 0. False on a set field clears it.
                if (value == (_timestamp_ms == null)) _timestamp_ms = value
                        ? timestamp_ms
                        : (uint?)null;
            }
        }
        /// <summary>
        /// Returning false keeps field 2 out of the output.
        /// </summary>
        private bool ShouldSerializetimestamp_ms() => timestamp_msSpecified;
        private void Resettimestamp_ms() => timestamp_msSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Same extension helper as every other class here. Unknown fields in a decoded entry are
        /// kept and written back.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
