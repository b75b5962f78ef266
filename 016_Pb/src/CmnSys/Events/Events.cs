/*
 * Declares protobuf-net message contracts for event records: a list of events, a pair of events,
 * application lifecycle and license-expiry payloads, and three payloads that each carry a database
 * name key. Each optional scalar is kept in a nullable backing field, so "never set" stays
 * distinct from a zero, false or empty value. For each such scalar, a companion Specified flag and
 * the ShouldSerialize and Reset methods read and clear that same field. Every value setter raises
 * PropertyChanged with the wire field name. Every type keeps its own extension object for unknown
 * fields, and no state is shared between types. The disabled warnings are restored at the end of
 * the file.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.CmnSys.Events
{

    /// <summary>
    /// Wraps repeated field 1 so a sequence of Event messages travels as one message; an empty list
    /// contributes no bytes for field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventList")]
    public class EventList : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Created eagerly and readonly so the getter never returns null and the deserializer adds
        /// decoded items into this same instance; reading into an object that already holds items
        /// appends to them rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Event> _events = new global::System.Collections.Generic.List<Event>();
        /// <summary>
        /// Each element is written as its own length-delimited sub-message under tag 1, in list
        /// order, so element order survives a round trip.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"events", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Event> events
        {
            // There is no setter, so callers change the contents through the list itself; adding
            // or removing items raises no PropertyChanged, because only property setters call
            // OnPropertyChanged and this class has none.
            get { return _events; }
        }

        /// <summary>
        /// Nothing in this class raises it, since the only property is the read-only list.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The delegate is copied to a local first, so a handler unsubscribed by another thread
            // between the null check and the call cannot leave a null to invoke.
            global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
            // Handlers run synchronously on the setter's thread; if one throws, the exception
            // leaves the setter after the backing field has already changed.
            if (null != handler) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Stays null until protobuf-net asks for it; it keeps fields whose numbers this contract
        /// does not declare, so reading and then re-writing an instance carries them along.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// With createIfMissing false this may return null; with true it creates the extension and
        /// stores it through the ref, so later calls see the same object.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Holds two optional Event sub-messages, fields 1 and 2; either or both may be absent, and an
    /// absent one reads back as null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventPair")]
    public class EventPair : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Reference-typed members have no Specified flag: null is the absent state and is not
        /// written.
        /// </summary>
        private Event _event;
        /// <summary>
        /// The wire name is "event"; the C# member needs the verbatim @ prefix only because event
        /// is a keyword.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"event", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Event @event
        {
            get { return _event; }
            // No equality check: assigning the same reference again still raises PropertyChanged,
            // and the name passed is "event" without the @.
            set { _event = value; OnPropertyChanged("event"); }
        }
        /// <summary>
        /// Nothing ties this to the first event; if one instance is assigned to both, it is written
        /// twice as independent sub-messages and reads back as two separate objects.
        /// </summary>
        private Event _linked_event;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"linked_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Event linked_event
        {
            get { return _linked_event; }
            // Raises PropertyChanged even when the value is set to null.
            set { _linked_event = value; OnPropertyChanged("linked_event"); }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
            if (null != handler) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries one optional sub-message, field 1, holding a version value.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventApplicationServerStart")]
    public class EventApplicationServerStart : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means field 1 is omitted on the wire and reads back as null.
        /// </summary>
        private Pb.Eagle.Version _version;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Eagle.Version version
        {
            get { return _version; }
            // Notifies with "version" on every assignment, including null.
            set { _version = value; OnPropertyChanged("version"); }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
            if (null != handler) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Declares no fields, so an instance with no extension data serializes to zero bytes and its
    /// meaning comes only from the type it is read as.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventApplicationServerStop")]
    public class EventApplicationServerStop : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Never raised by this class, since it has no settable properties.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
            if (null != handler) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The extension object is the only content this message can round-trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same empty shape as EventApplicationServerStop; the two contract names are not on the wire,
    /// so their bytes cannot be told apart.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventApplicationBadShutdown")]
    public class EventApplicationBadShutdown : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
            if (null != handler) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// As in the other types, unknown fields are kept here until re-serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The largest contract in the file: thirteen nullable scalar fields, each with Specified,
    /// ShouldSerialize and Reset members, plus one sub-message field; fields 2 to 10 carry
    /// ObsoleteAttribute.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventApplicationLicenseExpiry")]
    public class EventApplicationLicenseExpiry : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means absent, which is distinct from an explicit 0.
        /// </summary>
        private int? _days_to_expiry;
        /// <summary>
        /// TwosComplement is a plain varint, so a negative value such as -1 takes ten bytes on the
        /// wire, while small positive values take one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"days_to_expiry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int days_to_expiry
        {
            // An unset field reads as 0, so a 0 from this getter does not show that the field was
            // sent; check days_to_expirySpecified.
            get { return _days_to_expiry ?? default(int); }
            // Assigning any value, 0 included, makes the field specified and written.
            set { _days_to_expiry = value; OnPropertyChanged("days_to_expiry"); }
        }
        /// <summary>
        /// XmlIgnore and Browsable(false) keep the flag out of XML output and property grids, so
        /// only the value itself appears there.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool days_to_expirySpecified
        {
            get { return _days_to_expiry != null; }
            // Acts only when the flag would change state: with the field null, setting true stores
            // the getter's default, 0; with the field 5, setting true compares true with false and
            // keeps 5; setting false then stores null. No PropertyChanged is raised.
            set { if (value == (_days_to_expiry == null)) _days_to_expiry = value ? days_to_expiry : (int?)null; }
        }
        /// <summary>
        /// protobuf-net finds this method by the ShouldSerialize-plus-member-name convention and
        /// writes field 1 only when it returns true.
        /// </summary>
        private bool ShouldSerializedays_to_expiry() => days_to_expirySpecified;
        /// <summary>
        /// Clears through the Specified setter, so a reset also raises no PropertyChanged.
        /// </summary>
        private void Resetdays_to_expiry() => days_to_expirySpecified = false;

        /// <summary>
        /// Marked Obsolete; uses of it elsewhere produce CS0612, which is suppressed within this
        /// file only.
        /// </summary>
        private bool? _remaining_valid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"remaining_valid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ObsoleteAttribute]
        public bool remaining_valid
        {
            // Unset reads as false, the same as an explicit false; only remaining_validSpecified
            // tells them apart.
            get { return _remaining_valid ?? default(bool); }
            set { _remaining_valid = value; OnPropertyChanged("remaining_valid"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool remaining_validSpecified
        {
            get { return _remaining_valid != null; }
            // Setting true on an unset field stores false, the getter's default.
            set { if (value == (_remaining_valid == null)) _remaining_valid = value ? remaining_valid : (bool?)null; }
        }
        private bool ShouldSerializeremaining_valid() => remaining_validSpecified;
        private void Resetremaining_valid() => remaining_validSpecified = false;

        /// <summary>
        /// Fields 3 to 9 share this unsigned pattern; a uint varint takes one byte up to 127 and at
        /// most five bytes.
        /// </summary>
        private uint? _num_devices_deprecated;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"num_devices_deprecated", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ObsoleteAttribute]
        public uint num_devices_deprecated
        {
            // Unset reads as 0.
            get { return _num_devices_deprecated ?? default(uint); }
            set { _num_devices_deprecated = value; OnPropertyChanged("num_devices_deprecated"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool num_devices_deprecatedSpecified
        {
            get { return _num_devices_deprecated != null; }
            // Same transition rule as days_to_expirySpecified, with 0u as the stored default.
            set { if (value == (_num_devices_deprecated == null)) _num_devices_deprecated = value ? num_devices_deprecated : (uint?)null; }
        }
        private bool ShouldSerializenum_devices_deprecated() => num_devices_deprecatedSpecified;
        private void Resetnum_devices_deprecated() => num_devices_deprecatedSpecified = false;

        /// <summary>
        /// Field 4; its number identifies it on the wire, so renumbering would misread previously
        /// written data.
        /// </summary>
        private uint? _num_clients_deprecated;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"num_clients_deprecated", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ObsoleteAttribute]
        public uint num_clients_deprecated
        {
            get { return _num_clients_deprecated ?? default(uint); }
            set { _num_clients_deprecated = value; OnPropertyChanged("num_clients_deprecated"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool num_clients_deprecatedSpecified
        {
            get { return _num_clients_deprecated != null; }
            // Changes state only when the requested flag differs from the current one.
            set { if (value == (_num_clients_deprecated == null)) _num_clients_deprecated = value ? num_clients_deprecated : (uint?)null; }
        }
        private bool ShouldSerializenum_clients_deprecated() => num_clients_deprecatedSpecified;
        private void Resetnum_clients_deprecated() => num_clients_deprecatedSpecified = false;

        /// <summary>
        /// Field 5, unsigned with the same optional pattern.
        /// </summary>
        private uint? _num_sdks_deprecated;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"num_sdks_deprecated", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ObsoleteAttribute]
        public uint num_sdks_deprecated
        {
            get { return _num_sdks_deprecated ?? default(uint); }
            set { _num_sdks_deprecated = value; OnPropertyChanged("num_sdks_deprecated"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool num_sdks_deprecatedSpecified
        {
            get { return _num_sdks_deprecated != null; }
            // Turning the flag on stores 0 rather than any earlier value, because the field was
            // null.
            set { if (value == (_num_sdks_deprecated == null)) _num_sdks_deprecated = value ? num_sdks_deprecated : (uint?)null; }
        }
        private bool ShouldSerializenum_sdks_deprecated() => num_sdks_deprecatedSpecified;
        private void Resetnum_sdks_deprecated() => num_sdks_deprecatedSpecified = false;

        /// <summary>
        /// Field 6.
        /// </summary>
        private uint? _num_integrations_deprecated;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"num_integrations_deprecated", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ObsoleteAttribute]
        public uint num_integrations_deprecated
        {
            get { return _num_integrations_deprecated ?? default(uint); }
            set { _num_integrations_deprecated = value; OnPropertyChanged("num_integrations_deprecated"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool num_integrations_deprecatedSpecified
        {
            get { return _num_integrations_deprecated != null; }
            set { if (value == (_num_integrations_deprecated == null)) _num_integrations_deprecated = value ? num_integrations_deprecated : (uint?)null; }
        }
        private bool ShouldSerializenum_integrations_deprecated() => num_integrations_deprecatedSpecified;
        private void Resetnum_integrations_deprecated() => num_integrations_deprecatedSpecified = false;

        /// <summary>
        /// Field 7.
        /// </summary>
        private uint? _num_lprs_deprecated;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"num_lprs_deprecated", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ObsoleteAttribute]
        public uint num_lprs_deprecated
        {
            get { return _num_lprs_deprecated ?? default(uint); }
            set { _num_lprs_deprecated = value; OnPropertyChanged("num_lprs_deprecated"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool num_lprs_deprecatedSpecified
        {
            get { return _num_lprs_deprecated != null; }
            set { if (value == (_num_lprs_deprecated == null)) _num_lprs_deprecated = value ? num_lprs_deprecated : (uint?)null; }
        }
        private bool ShouldSerializenum_lprs_deprecated() => num_lprs_deprecatedSpecified;
        private void Resetnum_lprs_deprecated() => num_lprs_deprecatedSpecified = false;

        /// <summary>
        /// Field 8.
        /// </summary>
        private uint? _num_audios_deprecated;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"num_audios_deprecated", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ObsoleteAttribute]
        public uint num_audios_deprecated
        {
            get { return _num_audios_deprecated ?? default(uint); }
            set { _num_audios_deprecated = value; OnPropertyChanged("num_audios_deprecated"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool num_audios_deprecatedSpecified
        {
            get { return _num_audios_deprecated != null; }
            set { if (value == (_num_audios_deprecated == null)) _num_audios_deprecated = value ? num_audios_deprecated : (uint?)null; }
        }
        private bool ShouldSerializenum_audios_deprecated() => num_audios_deprecatedSpecified;
        private void Resetnum_audios_deprecated() => num_audios_deprecatedSpecified = false;

        /// <summary>
        /// Field 9, the last of the unsigned counters.
        /// </summary>
        private uint? _num_text_sources_deprecated;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"num_text_sources_deprecated", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ObsoleteAttribute]
        public uint num_text_sources_deprecated
        {
            get { return _num_text_sources_deprecated ?? default(uint); }
            set { _num_text_sources_deprecated = value; OnPropertyChanged("num_text_sources_deprecated"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool num_text_sources_deprecatedSpecified
        {
            get { return _num_text_sources_deprecated != null; }
            set { if (value == (_num_text_sources_deprecated == null)) _num_text_sources_deprecated = value ? num_text_sources_deprecated : (uint?)null; }
        }
        private bool ShouldSerializenum_text_sources_deprecated() => num_text_sources_deprecatedSpecified;
        private void Resetnum_text_sources_deprecated() => num_text_sources_deprecatedSpecified = false;

        /// <summary>
        /// A sub-message with no Specified flag: null is the absent state and is not written.
        /// </summary>
        private LicenseAbilities _license_abilities;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"license_abilities", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ObsoleteAttribute]
        public LicenseAbilities license_abilities
        {
            get { return _license_abilities; }
            // Notifies on every assignment, null included.
            set { _license_abilities = value; OnPropertyChanged("license_abilities"); }
        }

        /// <summary>
        /// Fields 11 and 12 are signed, so negative counts are representable, at ten bytes each on
        /// the wire.
        /// </summary>
        private int? _expiring_product_keys_count;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"expiring_product_keys_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int expiring_product_keys_count
        {
            get { return _expiring_product_keys_count ?? default(int); }
            // Any assigned value, 0 included, marks field 11 as present.
            set { _expiring_product_keys_count = value; OnPropertyChanged("expiring_product_keys_count"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool expiring_product_keys_countSpecified
        {
            get { return _expiring_product_keys_count != null; }
            // Setting true on an unset field stores 0.
            set { if (value == (_expiring_product_keys_count == null)) _expiring_product_keys_count = value ? expiring_product_keys_count : (int?)null; }
        }
        private bool ShouldSerializeexpiring_product_keys_count() => expiring_product_keys_countSpecified;
        private void Resetexpiring_product_keys_count() => expiring_product_keys_countSpecified = false;

        /// <summary>
        /// Field 12, using the same nullable pattern as field 11.
        /// </summary>
        private int? _expired_product_keys_count;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"expired_product_keys_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int expired_product_keys_count
        {
            get { return _expired_product_keys_count ?? default(int); }
            // Notifies with "expired_product_keys_count".
            set { _expired_product_keys_count = value; OnPropertyChanged("expired_product_keys_count"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool expired_product_keys_countSpecified
        {
            get { return _expired_product_keys_count != null; }
            set { if (value == (_expired_product_keys_count == null)) _expired_product_keys_count = value ? expired_product_keys_count : (int?)null; }
        }
        private bool ShouldSerializeexpired_product_keys_count() => expired_product_keys_countSpecified;
        private void Resetexpired_product_keys_count() => expired_product_keys_countSpecified = false;

        /// <summary>
        /// An explicit false is written as field 13 with value 0, so the reader can tell it from an
        /// absent field.
        /// </summary>
        private bool? _in_grace_period;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"in_grace_period", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool in_grace_period
        {
            // Unset reads as false.
            get { return _in_grace_period ?? default(bool); }
            set { _in_grace_period = value; OnPropertyChanged("in_grace_period"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool in_grace_periodSpecified
        {
            get { return _in_grace_period != null; }
            set { if (value == (_in_grace_period == null)) _in_grace_period = value ? in_grace_period : (bool?)null; }
        }
        private bool ShouldSerializein_grace_period() => in_grace_periodSpecified;
        private void Resetin_grace_period() => in_grace_periodSpecified = false;

        /// <summary>
        /// A 64-bit signed varint, taking up to ten bytes; unset reads as 0.
        /// </summary>
        private long? _grace_expiry_milli_secs;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"grace_expiry_milli_secs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long grace_expiry_milli_secs
        {
            get { return _grace_expiry_milli_secs ?? default(long); }
            set { _grace_expiry_milli_secs = value; OnPropertyChanged("grace_expiry_milli_secs"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool grace_expiry_milli_secsSpecified
        {
            get { return _grace_expiry_milli_secs != null; }
            // Setting true on an unset field stores 0L.
            set { if (value == (_grace_expiry_milli_secs == null)) _grace_expiry_milli_secs = value ? grace_expiry_milli_secs : (long?)null; }
        }
        /// <summary>
        /// Field 14 is written only when a value was assigned or the flag was turned on.
        /// </summary>
        private bool ShouldSerializegrace_expiry_milli_secs() => grace_expiry_milli_secsSpecified;
        private void Resetgrace_expiry_milli_secs() => grace_expiry_milli_secsSpecified = false;

        /// <summary>
        /// Raised by each value setter in this class with the wire field name, but never by a
        /// Specified setter or a Reset method.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
            if (null != handler) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries one optional string, field 1. EventDbEnvironmentDeleted and EventDbReindex have the
    /// same shape, and contract names are not written, so bytes from any of the three decode into
    /// the others without error.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventDbEnvironmentRecovered")]
    public class EventDbEnvironmentRecovered : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means absent, which is distinct from an empty string.
        /// </summary>
        private string _db_name_key;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"db_name_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string db_name_key
        {
            // Unset reads as "", so an empty result does not show whether the field was sent;
            // check db_name_keySpecified.
            get { return _db_name_key ?? ""; }
            // Assigning "" makes the field present, and it is written as a zero-length string.
            set { _db_name_key = value; OnPropertyChanged("db_name_key"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool db_name_keySpecified
        {
            get { return _db_name_key != null; }
            // Setting true on an unset field stores "" from the getter; setting false stores null.
            set { if (value == (_db_name_key == null)) _db_name_key = value ? db_name_key : (string)null; }
        }
        /// <summary>
        /// Field 1 is written only when a string, empty or not, is held.
        /// </summary>
        private bool ShouldSerializedb_name_key() => db_name_keySpecified;
        private void Resetdb_name_key() => db_name_keySpecified = false;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
            if (null != handler) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same single-string layout as EventDbEnvironmentRecovered; only the contract name differs.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventDbEnvironmentDeleted")]
    public class EventDbEnvironmentDeleted : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private string _db_name_key;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"db_name_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string db_name_key
        {
            // Unset reads as "".
            get { return _db_name_key ?? ""; }
            set { _db_name_key = value; OnPropertyChanged("db_name_key"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool db_name_keySpecified
        {
            get { return _db_name_key != null; }
            // Setting the flag true on null stores "".
            set { if (value == (_db_name_key == null)) _db_name_key = value ? db_name_key : (string)null; }
        }
        private bool ShouldSerializedb_name_key() => db_name_keySpecified;
        private void Resetdb_name_key() => db_name_keySpecified = false;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
            if (null != handler) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Third type with the single db_name_key layout.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventDbReindex")]
    public class EventDbReindex : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private string _db_name_key;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"db_name_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string db_name_key
        {
            // Returns "" when the field was never set or was read as absent.
            get { return _db_name_key ?? ""; }
            set { _db_name_key = value; OnPropertyChanged("db_name_key"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool db_name_keySpecified
        {
            get { return _db_name_key != null; }
            // The flag changes the field only when the requested state differs from the current
            // one, and raises no notification.
            set { if (value == (_db_name_key == null)) _db_name_key = value ? db_name_key : (string)null; }
        }
        private bool ShouldSerializedb_name_key() => db_name_keySpecified;
        private void Resetdb_name_key() => db_name_keySpecified = false;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
            if (null != handler) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Unknown fields read into this message are kept here and written back out.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
