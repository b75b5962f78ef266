/*
 * Holds one event record as a protobuf-net contract: a few scalar header fields (ids, a
 * fixed-width timestamp, an event_type enum), then a long run of optional message-typed payload
 * members, each on its own wire tag inside a numbered range. Scalars and the string sit in
 * nullable backing fields so an unset field can be told apart from a default value; the matching
 * Specified, ShouldSerialize and Reset members expose that presence to protobuf-net and
 * component-model tooling, which leave absent fields out when writing. Message payloads use null
 * for absent. Every property setter stores its value and then raises PropertyChanged through
 * OnPropertyChanged, and wire fields whose tags the class does not declare are kept in the
 * IExtensible extension object so they survive a read and write.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace Pb.CmnSys.Events
{
  /// <summary>
  /// The contract name Event is the message name protobuf-net uses for this type, independent of
  /// the CLR class name, and Serializable also opts it into the runtime's own serialization.
  /// IExtensible pairs with extensionObject at the end of the class, and INotifyPropertyChanged
  /// pairs with OnPropertyChanged, which each property setter calls.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"Event")]
  public class Event : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    #region fields
    /// <summary>
    /// A null _this_id means tag 1 is absent; the nullable type is what lets 0 be stored and sent
    /// as a real value instead of being read as unset.
    /// </summary>
    private long? _this_id;
    /// <summary>
    /// ZigZag writes the signed long as a varint after mapping 0, -1, 1, -2, 2 to 0, 1, 2, 3, 4, so
    /// -1 costs one byte instead of the ten a plain negative varint takes. Tag 1 with varint wire
    /// type gives key byte 8. Changing the tag or the format makes previously written bytes
    /// unreadable as this field.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"this_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long this_id
    {
      // Reads 0 when the field is absent, so callers that must tell absent from an explicit 0
      // check this_idSpecified instead.
      get { return _this_id ?? default(long); }
      // Any assignment, 0 included, makes the field present, and the notification fires even when
      // the new value equals the old one, since the setter makes no comparison.
      set { _this_id = value; OnPropertyChanged("this_id"); }
    }
    /// <summary>
    /// this_idSpecified reports whether _this_id holds a value, and its setter only acts when the
    /// request changes that state, which is what value == (_this_id == null) tests. Setting true on
    /// an absent field stores this.this_id, which is 0, so the field becomes present with 0;
    /// setting false on a field holding 42 stores null; true on 42 or false on null does nothing.
    /// It writes the backing field directly, so no PropertyChanged is raised.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool this_idSpecified { get { return _this_id != null; } set { if (value == (_this_id == null)) _this_id = value ? this.this_id : (long?)null; } }
    /// <summary>
    /// protobuf-net, and component-model tools that follow the ShouldSerializeX naming pattern,
    /// call this to decide whether to emit this_id; it is false exactly when _this_id is null, so
    /// an absent id is left out of the output instead of being written as 0.
    /// </summary>
    private bool ShouldSerializethis_id() { return this_idSpecified; }
    /// <summary>
    /// Clears the field through this_idSpecified, so afterwards the getter reads 0 and tag 1 is no
    /// longer written; like the Specified setter it raises no PropertyChanged.
    /// </summary>
    private void Resetthis_id() { this_idSpecified = false; }

    /// <summary>
    /// Same presence scheme as _this_id, on tag 2 with key byte 16. With ZigZag a stored 300
    /// becomes 600 on the wire, which needs two varint bytes because it is above 127.
    /// </summary>
    private long? _triggering_event_id;
    [ProtoMember(2, IsRequired = false, Name=@"triggering_event_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long triggering_event_id
    {
      // An absent triggering id reads as 0, the same as a stored 0.
      get { return _triggering_event_id ?? default(long); }
      // Makes the field present and notifies; the setter has no path back to absent, which takes
      // triggering_event_idSpecified = false or Resettriggering_event_id.
      set { _triggering_event_id = value; OnPropertyChanged("triggering_event_id"); }
    }
    /// <summary>
    /// Setting this false drops tag 2 from the output without touching the other id fields; setting
    /// it true on an absent field stores 0 and makes that 0 present.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool triggering_event_idSpecified { get { return _triggering_event_id != null; } set { if (value == (_triggering_event_id == null)) _triggering_event_id = value ? this.triggering_event_id : (long?)null; } }
    /// <summary>
    /// Consulted before tag 2 is written; a stored 0 still returns true and is sent as key 16
    /// followed by a single zero byte.
    /// </summary>
    private bool ShouldSerializetriggering_event_id() { return triggering_event_idSpecified; }
    private void Resettriggering_event_id() { triggering_event_idSpecified = false; }

    /// <summary>
    /// Same presence scheme on tag 3, key byte 24. A stored -300 zigzags to 599, which also takes
    /// two varint bytes.
    /// </summary>
    private long? _linked_event_id;
    [ProtoMember(3, IsRequired = false, Name=@"linked_event_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long linked_event_id
    {
      // An absent linked id reads as 0; linked_event_idSpecified is the only way to see whether
      // one was set.
      get { return _linked_event_id ?? default(long); }
      set { _linked_event_id = value; OnPropertyChanged("linked_event_id"); }
    }
    /// <summary>
    /// Same state-change rule as this_idSpecified: true on an absent field stores 0, false on a
    /// present one stores null, and requests that match the current state leave it as it is.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool linked_event_idSpecified { get { return _linked_event_id != null; } set { if (value == (_linked_event_id == null)) _linked_event_id = value ? this.linked_event_id : (long?)null; } }
    /// <summary>
    /// Returns false only when _linked_event_id is null, so the tag is skipped only for a truly
    /// absent id.
    /// </summary>
    private bool ShouldSerializelinked_event_id() { return linked_event_idSpecified; }
    private void Resetlinked_event_id() { linked_event_idSpecified = false; }

    /// <summary>
    /// Reference-typed fields such as this one need no Specified companion: null itself marks tag 4
    /// as absent and is skipped on write. DefaultValue(null) states the same default for
    /// protobuf-net and designers. The key for tag 4 with length-delimited wire type is 34.
    /// </summary>
    private Pb.Legacy.Eagle.Uuid _originating_uuid;
    [ProtoMember(4, IsRequired = false, Name=@"originating_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Legacy.Eagle.Uuid originating_uuid
    {
      // Returns the stored instance itself, so changes made through it alter this event's contents
      // without passing through the setter or raising PropertyChanged.
      get { return _originating_uuid; }
      set { _originating_uuid = value; OnPropertyChanged("originating_uuid"); }
    }

    /// <summary>
    /// Nullable like the ids, so a timestamp of 0 can be stored and written as present.
    /// </summary>
    private long? _timestamp;
    /// <summary>
    /// FixedSize writes the long as eight little-endian bytes whatever its magnitude, with wire
    /// type 1, so tag 5's key is 41 and the field costs nine bytes whenever present, against up to
    /// ten for a large varint.
    /// </summary>
    [ProtoMember(5, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public long timestamp
    {
      // Absent reads as 0, which this getter cannot tell apart from a stored 0.
      get { return _timestamp ?? default(long); }
      // Once set, the field is written on each serialization until cleared through
      // timestampSpecified or Resettimestamp.
      set { _timestamp = value; OnPropertyChanged("timestamp"); }
    }
    /// <summary>
    /// Same state-change rule as the other Specified properties; true on an absent timestamp stores
    /// 0, which is then written as eight zero bytes.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool timestampSpecified { get { return _timestamp != null; } set { if (value == (_timestamp == null)) _timestamp = value ? this.timestamp : (long?)null; } }
    /// <summary>
    /// Returns false only when _timestamp is null, so a stored 0 is still emitted.
    /// </summary>
    private bool ShouldSerializetimestamp() { return timestampSpecified; }
    private void Resettimestamp() { timestampSpecified = false; }

    /// <summary>
    /// The getter falls back to EventType.EVENT_UNKNOWN, so an absent tag 15 and an explicitly
    /// stored EVENT_UNKNOWN read alike; event_typeSpecified tells them apart.
    /// </summary>
    private EventType? _event_type;
    /// <summary>
    /// TwosComplement sends the enum's integer as a plain varint, where a negative value would take
    /// ten bytes. Tag 15 is the highest tag whose key fits in one byte: 15*8+0 = 120.
    /// </summary>
    [ProtoMember(15, IsRequired = false, Name=@"event_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public EventType event_type
    {
      // Absent reads as EVENT_UNKNOWN, not as whatever member the enum's zero happens to be.
      get { return _event_type ?? EventType.EVENT_UNKNOWN; }
      // Stores the value as present and notifies; EVENT_UNKNOWN assigned here is still written
      // because presence, not value, decides.
      set { _event_type = value; OnPropertyChanged("event_type"); }
    }
    /// <summary>
    /// Setting this true on an absent type stores this.event_type, which the getter resolves to
    /// EVENT_UNKNOWN, making EVENT_UNKNOWN present; setting false clears it to null, and repeats of
    /// the current state do nothing.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool event_typeSpecified { get { return _event_type != null; } set { if (value == (_event_type == null)) _event_type = value ? this.event_type : (EventType?)null; } }
    /// <summary>
    /// Lets protobuf-net skip tag 15 when no type was set rather than write EVENT_UNKNOWN
    /// explicitly.
    /// </summary>
    private bool ShouldSerializeevent_type() { return event_typeSpecified; }
    private void Resetevent_type() { event_typeSpecified = false; }

    /// <summary>
    /// Tag 16 is the first tag here whose key needs two bytes: 16*8+2 = 130, above the one-byte
    /// limit of 127. Null means absent and is skipped on write.
    /// </summary>
    private RecordTriggerParams _record_trigger_params;
    [ProtoMember(16, IsRequired = false, Name=@"record_trigger_params", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RecordTriggerParams record_trigger_params
    {
      get { return _record_trigger_params; }
      // Assigning null removes the parameters from the next write and still raises
      // PropertyChanged.
      set { _record_trigger_params = value; OnPropertyChanged("record_trigger_params"); }
    }

    /// <summary>
    /// Tag 17, key 138; a message reference whose contents are defined by Gid, with null for
    /// absent.
    /// </summary>
    private Gid _originating_server_gid;
    [ProtoMember(17, IsRequired = false, Name=@"originating_server_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid originating_server_gid
    {
      get { return _originating_server_gid; }
      // Like every payload setter, this keeps the caller's instance rather than a copy.
      set { _originating_server_gid = value; OnPropertyChanged("originating_server_gid"); }
    }

    /// <summary>
    /// Same nullable ZigZag scheme as the ids on tags 1 to 3, but tag 18 puts its key at 144, so
    /// even a zero value costs three bytes in all.
    /// </summary>
    private long? _originating_event_id;
    [ProtoMember(18, IsRequired = false, Name=@"originating_event_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long originating_event_id
    {
      // An absent originating id reads as 0.
      get { return _originating_event_id ?? default(long); }
      set { _originating_event_id = value; OnPropertyChanged("originating_event_id"); }
    }
    /// <summary>
    /// Same state-change rule as this_idSpecified; true on absent stores 0 and makes it present.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool originating_event_idSpecified { get { return _originating_event_id != null; } set { if (value == (_originating_event_id == null)) _originating_event_id = value ? this.originating_event_id : (long?)null; } }
    /// <summary>
    /// False only when _originating_event_id is null, which is when tag 18 is left out.
    /// </summary>
    private bool ShouldSerializeoriginating_event_id() { return originating_event_idSpecified; }
    private void Resetoriginating_event_id() { originating_event_idSpecified = false; }

    /// <summary>
    /// Null means absent, but the getter turns null into an empty string, so an absent name and a
    /// stored empty name read alike; originating_server_nameSpecified separates them. After
    /// assigning an empty string, Specified is true and tag 19 (key 154) is written with length 0.
    /// </summary>
    private string _originating_server_name;
    [ProtoMember(19, IsRequired = false, Name=@"originating_server_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string originating_server_name
    {
      // Never returns null, which lets callers use the result without a null check.
      get { return _originating_server_name ?? ""; }
      // Assigning null here makes the field absent again while still raising PropertyChanged.
      set { _originating_server_name = value; OnPropertyChanged("originating_server_name"); }
    }
    /// <summary>
    /// Setting true on an absent name stores what the getter returns, an empty string, so the field
    /// becomes present and empty; setting false stores null.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool originating_server_nameSpecified { get { return _originating_server_name != null; } set { if (value == (_originating_server_name == null)) _originating_server_name = value ? this.originating_server_name : (string)null; } }
    /// <summary>
    /// False only for a null backing field; an empty string is still written.
    /// </summary>
    private bool ShouldSerializeoriginating_server_name() { return originating_server_nameSpecified; }
    private void Resetoriginating_server_name() { originating_server_nameSpecified = false; }

    /// <summary>
    /// Tag 20, key 162; null means absent, and the Location instance is shared with the caller, not
    /// copied.
    /// </summary>
    private Location _location;
    [ProtoMember(20, IsRequired = false, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Location location
    {
      get { return _location; }
      set { _location = value; OnPropertyChanged("location"); }
    }

    /// <summary>
    /// Tag 21, key 170; the reference to an image is separate from the raw bytes in attached_image
    /// on tag 22, and both can be set together.
    /// </summary>
    private ImageRef _image_ref;
    [ProtoMember(21, IsRequired = false, Name=@"image_ref", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ImageRef image_ref
    {
      get { return _image_ref; }
      set { _image_ref = value; OnPropertyChanged("image_ref"); }
    }

    /// <summary>
    /// Byte payload on tag 22, key 178, with null meaning absent. The setter keeps the caller's
    /// array without copying it, so writes to that array after assignment show up in this event and
    /// in its next serialization.
    /// </summary>
    private byte[] _attached_image;
    [ProtoMember(22, IsRequired = false, Name=@"attached_image", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] attached_image
    {
      // The ?? null fallback returns the field unchanged, so this getter can return null, unlike
      // the string getter.
      get { return _attached_image ?? null; }
      set { _attached_image = value; OnPropertyChanged("attached_image"); }
    }
    /// <summary>
    /// An empty array counts as present, so a zero-length byte field is written. Setting Specified
    /// true on an absent image stores this.attached_image, which is null, so the field stays absent
    /// and Specified stays false.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool attached_imageSpecified { get { return _attached_image != null; } set { if (value == (_attached_image == null)) _attached_image = value ? this.attached_image : (byte[])null; } }
    /// <summary>
    /// Returns false only for a null array; a zero-length array is still emitted.
    /// </summary>
    private bool ShouldSerializeattached_image() { return attached_imageSpecified; }
    private void Resetattached_image() { attached_imageSpecified = false; }

    /// <summary>
    /// Payload members start here: each is an optional message on its own tag, with null meaning
    /// absent and no Specified pair needed. Tags 100 to 103 make up this first group; tag 100's key
    /// is 100*8+2 = 802, a two-byte varint.
    /// </summary>
    private EventApplicationServerStart _event_app_server_start;
    [ProtoMember(100, IsRequired = false, Name=@"event_app_server_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventApplicationServerStart event_app_server_start
    {
      get { return _event_app_server_start; }
      // Assigning null removes the payload from the next write and still raises PropertyChanged.
      // Setting one payload never clears another, so several payloads can be non-null on the same
      // event.
      set { _event_app_server_start = value; OnPropertyChanged("event_app_server_start"); }
    }

    /// <summary>
    /// Tag 101 (key 810); stop is held in its own field apart from the start payload on tag 100, so
    /// both can be present together.
    /// </summary>
    private EventApplicationServerStop _event_app_server_stop;
    [ProtoMember(101, IsRequired = false, Name=@"event_app_server_stop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventApplicationServerStop event_app_server_stop
    {
      get { return _event_app_server_stop; }
      set { _event_app_server_stop = value; OnPropertyChanged("event_app_server_stop"); }
    }

    /// <summary>
    /// Tag 102; like the other payload members it has no ShouldSerialize or Reset method, since a
    /// null reference is already skipped when writing.
    /// </summary>
    private EventApplicationBadShutdown _event_app_bad_shutdown;
    [ProtoMember(102, IsRequired = false, Name=@"event_app_bad_shutdown", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventApplicationBadShutdown event_app_bad_shutdown
    {
      get { return _event_app_bad_shutdown; }
      set { _event_app_bad_shutdown = value; OnPropertyChanged("event_app_bad_shutdown"); }
    }

    /// <summary>
    /// Tag 103 closes the 100 range; the next payload tag jumps to 400, and fields read with tags
    /// in between are kept in extensionObject rather than dropped.
    /// </summary>
    private EventApplicationLicenseExpiry _event_app_license_expiry;
    [ProtoMember(103, IsRequired = false, Name=@"event_app_license_expiry", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventApplicationLicenseExpiry event_app_license_expiry
    {
      get { return _event_app_license_expiry; }
      set { _event_app_license_expiry = value; OnPropertyChanged("event_app_license_expiry"); }
    }

    /// <summary>
    /// Tags 400 to 405 form the next group; tag 400's key is 400*8+2 = 3202, still two bytes.
    /// </summary>
    private EventDbEnvironmentRecovered _event_db_environment_recovered;
    [ProtoMember(400, IsRequired = false, Name=@"event_db_environment_recovered", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDbEnvironmentRecovered event_db_environment_recovered
    {
      get { return _event_db_environment_recovered; }
      set { _event_db_environment_recovered = value; OnPropertyChanged("event_db_environment_recovered"); }
    }

    /// <summary>
    /// Tag 401; the binary form depends only on the number 401, while the Name string on the
    /// attribute is the schema name protobuf-net reports.
    /// </summary>
    private EventDbEnvironmentDeleted _event_db_environment_deleted;
    [ProtoMember(401, IsRequired = false, Name=@"event_db_environment_deleted", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDbEnvironmentDeleted event_db_environment_deleted
    {
      get { return _event_db_environment_deleted; }
      set { _event_db_environment_deleted = value; OnPropertyChanged("event_db_environment_deleted"); }
    }

    /// <summary>
    /// Tag 403; tag 402 is not declared in this class, so a 402 field read from the wire ends up in
    /// extensionObject instead of a property.
    /// </summary>
    private EventDbReindex _event_db_reindex;
    [ProtoMember(403, IsRequired = false, Name=@"event_db_reindex", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDbReindex event_db_reindex
    {
      get { return _event_db_reindex; }
      set { _event_db_reindex = value; OnPropertyChanged("event_db_reindex"); }
    }

    /// <summary>
    /// Tag 404; the getter hands back the stored instance, so editing it changes this event without
    /// a PropertyChanged notification.
    /// </summary>
    private EventDbLost _event_db_lost;
    [ProtoMember(404, IsRequired = false, Name=@"event_db_lost", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDbLost event_db_lost
    {
      get { return _event_db_lost; }
      set { _event_db_lost = value; OnPropertyChanged("event_db_lost"); }
    }

    /// <summary>
    /// Tag 405 ends the 400 group; it is a different type from the tag 401 payload, and the two are
    /// stored independently.
    /// </summary>
    private EventDbEnvironmentDeletedWithDbs _event_db_environment_deleted_with_dbs;
    [ProtoMember(405, IsRequired = false, Name=@"event_db_environment_deleted_with_dbs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDbEnvironmentDeletedWithDbs event_db_environment_deleted_with_dbs
    {
      get { return _event_db_environment_deleted_with_dbs; }
      set { _event_db_environment_deleted_with_dbs = value; OnPropertyChanged("event_db_environment_deleted_with_dbs"); }
    }

    /// <summary>
    /// Device payloads run from tag 700 to 772 with some gaps; tag 700 gives key 700*8+2 = 5602, a
    /// two-byte varint.
    /// </summary>
    private EventDeviceConnected _event_device_connected;
    [ProtoMember(700, IsRequired = false, Name=@"event_device_connected", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceConnected event_device_connected
    {
      get { return _event_device_connected; }
      set { _event_device_connected = value; OnPropertyChanged("event_device_connected"); }
    }

    /// <summary>
    /// Tag 702, after an undeclared 701; connected and disconnected sit on separate tags, so a
    /// reader checks each for null rather than one shared slot.
    /// </summary>
    private EventDeviceDisconnected _event_device_disconnected;
    [ProtoMember(702, IsRequired = false, Name=@"event_device_disconnected", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceDisconnected event_device_disconnected
    {
      get { return _event_device_disconnected; }
      set { _event_device_disconnected = value; OnPropertyChanged("event_device_disconnected"); }
    }

    /// <summary>
    /// Tag 703; off and on (tag 704) are distinct message types, each null unless set.
    /// </summary>
    private EventDeviceDigitalInputOff _event_device_digital_input_off;
    [ProtoMember(703, IsRequired = false, Name=@"event_device_digital_input_off", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceDigitalInputOff event_device_digital_input_off
    {
      get { return _event_device_digital_input_off; }
      set { _event_device_digital_input_off = value; OnPropertyChanged("event_device_digital_input_off"); }
    }

    /// <summary>
    /// Tag 704; assigning the same instance again still raises PropertyChanged, since the setter
    /// does not compare values.
    /// </summary>
    private EventDeviceDigitalInputOn _event_device_digital_input_on;
    [ProtoMember(704, IsRequired = false, Name=@"event_device_digital_input_on", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceDigitalInputOn event_device_digital_input_on
    {
      get { return _event_device_digital_input_on; }
      set { _event_device_digital_input_on = value; OnPropertyChanged("event_device_digital_input_on"); }
    }

    /// <summary>
    /// Tag 707, skipping 705 and 706; wire fields on those two tags are preserved in
    /// extensionObject.
    /// </summary>
    private EventDeviceFwUpgradeDone _event_device_fw_upgrade_done;
    [ProtoMember(707, IsRequired = false, Name=@"event_device_fw_upgrade_done", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceFwUpgradeDone event_device_fw_upgrade_done
    {
      get { return _event_device_fw_upgrade_done; }
      set { _event_device_fw_upgrade_done = value; OnPropertyChanged("event_device_fw_upgrade_done"); }
    }

    /// <summary>
    /// Tag 708; the three fw_upgrade members on 707, 708 and 709 are separate references, each
    /// needing its own null check.
    /// </summary>
    private EventDeviceFwUpgradeError _event_device_fw_upgrade_error;
    [ProtoMember(708, IsRequired = false, Name=@"event_device_fw_upgrade_error", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceFwUpgradeError event_device_fw_upgrade_error
    {
      get { return _event_device_fw_upgrade_error; }
      set { _event_device_fw_upgrade_error = value; OnPropertyChanged("event_device_fw_upgrade_error"); }
    }

    /// <summary>
    /// Tag 709, numbered after done and error; tag order has no effect on which members may be set
    /// together.
    /// </summary>
    private EventDeviceFwUpgradeStarted _event_device_fw_upgrade_started;
    [ProtoMember(709, IsRequired = false, Name=@"event_device_fw_upgrade_started", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceFwUpgradeStarted event_device_fw_upgrade_started
    {
      get { return _event_device_fw_upgrade_started; }
      set { _event_device_fw_upgrade_started = value; OnPropertyChanged("event_device_fw_upgrade_started"); }
    }

    /// <summary>
    /// Tag 710 begins the lpr members on 710 to 712, with an update member further on at 763.
    /// </summary>
    private EventDeviceLprMatch _event_device_lpr_match;
    [ProtoMember(710, IsRequired = false, Name=@"event_device_lpr_match", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceLprMatch event_device_lpr_match
    {
      get { return _event_device_lpr_match; }
      set { _event_device_lpr_match = value; OnPropertyChanged("event_device_lpr_match"); }
    }

    /// <summary>
    /// Tag 711; found and lost (712) are separate references, so assigning null to one leaves the
    /// other as it is.
    /// </summary>
    private EventDeviceLprPlateFound _event_device_lpr_plate_found;
    [ProtoMember(711, IsRequired = false, Name=@"event_device_lpr_plate_found", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceLprPlateFound event_device_lpr_plate_found
    {
      get { return _event_device_lpr_plate_found; }
      set { _event_device_lpr_plate_found = value; OnPropertyChanged("event_device_lpr_plate_found"); }
    }

    /// <summary>
    /// Tag 712, key 712*8+2 = 5698.
    /// </summary>
    private EventDeviceLprPlateLost _event_device_lpr_plate_lost;
    [ProtoMember(712, IsRequired = false, Name=@"event_device_lpr_plate_lost", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceLprPlateLost event_device_lpr_plate_lost
    {
      get { return _event_device_lpr_plate_lost; }
      set { _event_device_lpr_plate_lost = value; OnPropertyChanged("event_device_lpr_plate_lost"); }
    }

    /// <summary>
    /// Tag 713; motion start and stop (714) are paired by name only, and nothing in this class
    /// links their instances.
    /// </summary>
    private EventDeviceMotionStart _event_device_motion_start;
    [ProtoMember(713, IsRequired = false, Name=@"event_device_motion_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceMotionStart event_device_motion_start
    {
      get { return _event_device_motion_start; }
      set { _event_device_motion_start = value; OnPropertyChanged("event_device_motion_start"); }
    }

    /// <summary>
    /// Tag 714; renaming this property needs the string in its setter changed too, or
    /// PropertyChanged would report the old name.
    /// </summary>
    private EventDeviceMotionStop _event_device_motion_stop;
    [ProtoMember(714, IsRequired = false, Name=@"event_device_motion_stop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceMotionStop event_device_motion_stop
    {
      get { return _event_device_motion_stop; }
      set { _event_device_motion_stop = value; OnPropertyChanged("event_device_motion_stop"); }
    }

    /// <summary>
    /// Tag 715; the recording members use past-tense names while motion uses start and stop, but
    /// the wire format matches on tag numbers alone.
    /// </summary>
    private EventDeviceRecordingStarted _event_device_recording_started;
    [ProtoMember(715, IsRequired = false, Name=@"event_device_recording_started", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceRecordingStarted event_device_recording_started
    {
      get { return _event_device_recording_started; }
      set { _event_device_recording_started = value; OnPropertyChanged("event_device_recording_started"); }
    }

    /// <summary>
    /// Tag 716; when a serialized event carries this tag twice, protobuf merges the second message
    /// into the first instead of replacing it.
    /// </summary>
    private EventDeviceRecordingStopped _event_device_recording_stopped;
    [ProtoMember(716, IsRequired = false, Name=@"event_device_recording_stopped", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceRecordingStopped event_device_recording_stopped
    {
      get { return _event_device_recording_stopped; }
      set { _event_device_recording_stopped = value; OnPropertyChanged("event_device_recording_stopped"); }
    }

    /// <summary>
    /// Tag 717; record_interrupted uses a different stem from recording_started on 715, so match
    /// fields to a schema by tag rather than by name.
    /// </summary>
    private EventDeviceRecordInterrupted _event_device_record_interrupted;
    [ProtoMember(717, IsRequired = false, Name=@"event_device_record_interrupted", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceRecordInterrupted event_device_record_interrupted
    {
      get { return _event_device_record_interrupted; }
      set { _event_device_record_interrupted = value; OnPropertyChanged("event_device_record_interrupted"); }
    }

    /// <summary>
    /// Tag 718; a null here is what tells protobuf-net there is nothing to write for this tag.
    /// </summary>
    private EventDeviceRecordRestored _event_device_record_restored;
    [ProtoMember(718, IsRequired = false, Name=@"event_device_record_restored", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceRecordRestored event_device_record_restored
    {
      get { return _event_device_record_restored; }
      set { _event_device_record_restored = value; OnPropertyChanged("event_device_record_restored"); }
    }

    /// <summary>
    /// Tag 719; its restored counterpart follows on 720.
    /// </summary>
    private EventDeviceVideoSignalLost _event_device_video_signal_lost;
    [ProtoMember(719, IsRequired = false, Name=@"event_device_video_signal_lost", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceVideoSignalLost event_device_video_signal_lost
    {
      get { return _event_device_video_signal_lost; }
      set { _event_device_video_signal_lost = value; OnPropertyChanged("event_device_video_signal_lost"); }
    }

    /// <summary>
    /// Tag 720, key 720*8+2 = 5762.
    /// </summary>
    private EventDeviceVideoSignalRestored _event_device_video_signal_restored;
    [ProtoMember(720, IsRequired = false, Name=@"event_device_video_signal_restored", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceVideoSignalRestored event_device_video_signal_restored
    {
      get { return _event_device_video_signal_restored; }
      set { _event_device_video_signal_restored = value; OnPropertyChanged("event_device_video_signal_restored"); }
    }

    /// <summary>
    /// Tag 721 starts three ttx members on 721 to 723; the C# type uses TTx casing while the wire
    /// name uses ttx.
    /// </summary>
    private EventDeviceTTxPosEvent _event_device_ttx_pos_event;
    [ProtoMember(721, IsRequired = false, Name=@"event_device_ttx_pos_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceTTxPosEvent event_device_ttx_pos_event
    {
      get { return _event_device_ttx_pos_event; }
      set { _event_device_ttx_pos_event = value; OnPropertyChanged("event_device_ttx_pos_event"); }
    }

    /// <summary>
    /// Tag 722 holds the end payload and tag 723 the start, the reverse of the numbering used
    /// elsewhere, which has no effect on encoding.
    /// </summary>
    private EventDeviceTTxTransactionEnd _event_device_ttx_transaction_end;
    [ProtoMember(722, IsRequired = false, Name=@"event_device_ttx_transaction_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceTTxTransactionEnd event_device_ttx_transaction_end
    {
      get { return _event_device_ttx_transaction_end; }
      set { _event_device_ttx_transaction_end = value; OnPropertyChanged("event_device_ttx_transaction_end"); }
    }

    /// <summary>
    /// Tag 723; tag 724 after it is not declared, so the next member starts on 725.
    /// </summary>
    private EventDeviceTTxTransactionStart _event_device_ttx_transaction_start;
    [ProtoMember(723, IsRequired = false, Name=@"event_device_ttx_transaction_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceTTxTransactionStart event_device_ttx_transaction_start
    {
      get { return _event_device_ttx_transaction_start; }
      set { _event_device_ttx_transaction_start = value; OnPropertyChanged("event_device_ttx_transaction_start"); }
    }

    /// <summary>
    /// Tag 725; communication_lost pairs by name with communication_restored on 726.
    /// </summary>
    private EventDeviceCommunicationLost _event_device_communication_lost;
    [ProtoMember(725, IsRequired = false, Name=@"event_device_communication_lost", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceCommunicationLost event_device_communication_lost
    {
      get { return _event_device_communication_lost; }
      set { _event_device_communication_lost = value; OnPropertyChanged("event_device_communication_lost"); }
    }

    /// <summary>
    /// Tag 726; like its neighbours, the getter returns null until a value is assigned or read from
    /// the wire.
    /// </summary>
    private EventDeviceCommunicationRestored _event_device_communication_restored;
    [ProtoMember(726, IsRequired = false, Name=@"event_device_communication_restored", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceCommunicationRestored event_device_communication_restored
    {
      get { return _event_device_communication_restored; }
      set { _event_device_communication_restored = value; OnPropertyChanged("event_device_communication_restored"); }
    }

    /// <summary>
    /// Tag 727; the connection error and restored (728) members sit apart from the communication
    /// pair on 725 and 726.
    /// </summary>
    private EventDeviceConnectionError _event_device_connection_error;
    [ProtoMember(727, IsRequired = false, Name=@"event_device_connection_error", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceConnectionError event_device_connection_error
    {
      get { return _event_device_connection_error; }
      set { _event_device_connection_error = value; OnPropertyChanged("event_device_connection_error"); }
    }

    /// <summary>
    /// Tag 728, key 728*8+2 = 5826.
    /// </summary>
    private EventDeviceConnectionRestored _event_device_connection_restored;
    [ProtoMember(728, IsRequired = false, Name=@"event_device_connection_restored", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceConnectionRestored event_device_connection_restored
    {
      get { return _event_device_connection_restored; }
      set { _event_device_connection_restored = value; OnPropertyChanged("event_device_connection_restored"); }
    }

    /// <summary>
    /// Tag 729; no_data and its recovered counterpart on 730 are independent references.
    /// </summary>
    private EventDeviceNoData _event_device_no_data;
    [ProtoMember(729, IsRequired = false, Name=@"event_device_no_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceNoData event_device_no_data
    {
      get { return _event_device_no_data; }
      set { _event_device_no_data = value; OnPropertyChanged("event_device_no_data"); }
    }

    /// <summary>
    /// Tag 730; assigning null raises PropertyChanged with the name event_device_no_data_recovered
    /// and drops the tag from output.
    /// </summary>
    private EventDeviceNoDataRecovered _event_device_no_data_recovered;
    [ProtoMember(730, IsRequired = false, Name=@"event_device_no_data_recovered", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceNoDataRecovered event_device_no_data_recovered
    {
      get { return _event_device_no_data_recovered; }
      set { _event_device_no_data_recovered = value; OnPropertyChanged("event_device_no_data_recovered"); }
    }

    /// <summary>
    /// Tag 731; packets_lost and packets_recovered (732) follow the same lost/recovered naming as
    /// 729 and 730.
    /// </summary>
    private EventDevicePacketsLost _event_device_packets_lost;
    [ProtoMember(731, IsRequired = false, Name=@"event_device_packets_lost", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDevicePacketsLost event_device_packets_lost
    {
      get { return _event_device_packets_lost; }
      set { _event_device_packets_lost = value; OnPropertyChanged("event_device_packets_lost"); }
    }

    /// <summary>
    /// Tag 732; DefaultValue(null) marks null as the default for component-model tools that reset
    /// or compare values.
    /// </summary>
    private EventDevicePacketsRecovered _event_device_packets_recovered;
    [ProtoMember(732, IsRequired = false, Name=@"event_device_packets_recovered", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDevicePacketsRecovered event_device_packets_recovered
    {
      get { return _event_device_packets_recovered; }
      set { _event_device_packets_recovered = value; OnPropertyChanged("event_device_packets_recovered"); }
    }

    /// <summary>
    /// Tag 733; failover_started and failover_stopped (734) end the run before a two-tag gap.
    /// </summary>
    private EventDeviceFailoverStarted _event_device_failover_started;
    [ProtoMember(733, IsRequired = false, Name=@"event_device_failover_started", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceFailoverStarted event_device_failover_started
    {
      get { return _event_device_failover_started; }
      set { _event_device_failover_started = value; OnPropertyChanged("event_device_failover_started"); }
    }

    /// <summary>
    /// Tag 734; tags 735 and 736 are not declared, so the next member sits on 737.
    /// </summary>
    private EventDeviceFailoverStopped _event_device_failover_stopped;
    [ProtoMember(734, IsRequired = false, Name=@"event_device_failover_stopped", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceFailoverStopped event_device_failover_stopped
    {
      get { return _event_device_failover_stopped; }
      set { _event_device_failover_stopped = value; OnPropertyChanged("event_device_failover_stopped"); }
    }

    /// <summary>
    /// Tag 737; the preset tour members occupy 737 and 738.
    /// </summary>
    private EventDevicePresetTourStarted _event_device_preset_tour_started;
    [ProtoMember(737, IsRequired = false, Name=@"event_device_preset_tour_started", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDevicePresetTourStarted event_device_preset_tour_started
    {
      get { return _event_device_preset_tour_started; }
      set { _event_device_preset_tour_started = value; OnPropertyChanged("event_device_preset_tour_started"); }
    }

    /// <summary>
    /// Tag 738; whether a start and a stop payload appear on the same event is up to the caller,
    /// since this class allows both.
    /// </summary>
    private EventDevicePresetTourStopped _event_device_preset_tour_stopped;
    [ProtoMember(738, IsRequired = false, Name=@"event_device_preset_tour_stopped", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDevicePresetTourStopped event_device_preset_tour_stopped
    {
      get { return _event_device_preset_tour_stopped; }
      set { _event_device_preset_tour_stopped = value; OnPropertyChanged("event_device_preset_tour_stopped"); }
    }

    /// <summary>
    /// Tag 739; analytics_start and analytics_stop (740) use the same start/stop naming as motion
    /// on 713 and 714.
    /// </summary>
    private EventDeviceAnalyticsStart _event_device_analytics_start;
    [ProtoMember(739, IsRequired = false, Name=@"event_device_analytics_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceAnalyticsStart event_device_analytics_start
    {
      get { return _event_device_analytics_start; }
      set { _event_device_analytics_start = value; OnPropertyChanged("event_device_analytics_start"); }
    }

    /// <summary>
    /// Tag 740, key 740*8+2 = 5922; every tag up to 2047 gets a two-byte key, which covers all tags
    /// in this class above 15.
    /// </summary>
    private EventDeviceAnalyticsStop _event_device_analytics_stop;
    [ProtoMember(740, IsRequired = false, Name=@"event_device_analytics_stop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceAnalyticsStop event_device_analytics_stop
    {
      get { return _event_device_analytics_stop; }
      set { _event_device_analytics_stop = value; OnPropertyChanged("event_device_analytics_stop"); }
    }

    /// <summary>
    /// Tag 741; a single member with no paired counterpart in the class.
    /// </summary>
    private EventDeviceTampering _event_device_tampering;
    [ProtoMember(741, IsRequired = false, Name=@"event_device_tampering", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceTampering event_device_tampering
    {
      get { return _event_device_tampering; }
      set { _event_device_tampering = value; OnPropertyChanged("event_device_tampering"); }
    }

    /// <summary>
    /// Tag 742; set independently of the fw_upgrade members on 707 to 709.
    /// </summary>
    private EventDeviceObsoleteFirmware _event_device_obsolete_firmware;
    [ProtoMember(742, IsRequired = false, Name=@"event_device_obsolete_firmware", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceObsoleteFirmware event_device_obsolete_firmware
    {
      get { return _event_device_obsolete_firmware; }
      set { _event_device_obsolete_firmware = value; OnPropertyChanged("event_device_obsolete_firmware"); }
    }

    /// <summary>
    /// Tag 743; the property name ends in _started while its type ends in Start, so match by tag or
    /// type rather than deriving one name from the other.
    /// </summary>
    private EventDeviceUserDefinedArbitraryEventStart _event_device_user_defined_arbitrary_event_started;
    [ProtoMember(743, IsRequired = false, Name=@"event_device_user_defined_arbitrary_event_started", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceUserDefinedArbitraryEventStart event_device_user_defined_arbitrary_event_started
    {
      get { return _event_device_user_defined_arbitrary_event_started; }
      set { _event_device_user_defined_arbitrary_event_started = value; OnPropertyChanged("event_device_user_defined_arbitrary_event_started"); }
    }

    /// <summary>
    /// Tag 744; the stop counterpart of 743, again with _stopped in the name and Stop in the type.
    /// </summary>
    private EventDeviceUserDefinedArbitraryEventStop _event_device_user_defined_arbitrary_event_stopped;
    [ProtoMember(744, IsRequired = false, Name=@"event_device_user_defined_arbitrary_event_stopped", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceUserDefinedArbitraryEventStop event_device_user_defined_arbitrary_event_stopped
    {
      get { return _event_device_user_defined_arbitrary_event_stopped; }
      set { _event_device_user_defined_arbitrary_event_stopped = value; OnPropertyChanged("event_device_user_defined_arbitrary_event_stopped"); }
    }

    /// <summary>
    /// Tag 745; the dwell pair on 745 and 746 is distinct from the plain presence pair on 747 and
    /// 748.
    /// </summary>
    private EventDevicePresenceDwellStart _event_device_presence_dwell_started;
    [ProtoMember(745, IsRequired = false, Name=@"event_device_presence_dwell_started", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDevicePresenceDwellStart event_device_presence_dwell_started
    {
      get { return _event_device_presence_dwell_started; }
      set { _event_device_presence_dwell_started = value; OnPropertyChanged("event_device_presence_dwell_started"); }
    }

    /// <summary>
    /// Tag 746, key 746*8+2 = 5970.
    /// </summary>
    private EventDevicePresenceDwellStop _event_device_presence_dwell_stopped;
    [ProtoMember(746, IsRequired = false, Name=@"event_device_presence_dwell_stopped", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDevicePresenceDwellStop event_device_presence_dwell_stopped
    {
      get { return _event_device_presence_dwell_stopped; }
      set { _event_device_presence_dwell_stopped = value; OnPropertyChanged("event_device_presence_dwell_stopped"); }
    }

    /// <summary>
    /// Tag 747; presence_started holds an EventDevicePresenceStart, with the same name/type
    /// mismatch as 743.
    /// </summary>
    private EventDevicePresenceStart _event_device_presence_started;
    [ProtoMember(747, IsRequired = false, Name=@"event_device_presence_started", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDevicePresenceStart event_device_presence_started
    {
      get { return _event_device_presence_started; }
      set { _event_device_presence_started = value; OnPropertyChanged("event_device_presence_started"); }
    }

    /// <summary>
    /// Tag 748; assigning it does not affect the dwell members on 745 and 746.
    /// </summary>
    private EventDevicePresenceStop _event_device_presence_stopped;
    [ProtoMember(748, IsRequired = false, Name=@"event_device_presence_stopped", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDevicePresenceStop event_device_presence_stopped
    {
      get { return _event_device_presence_stopped; }
      set { _event_device_presence_stopped = value; OnPropertyChanged("event_device_presence_stopped"); }
    }

    /// <summary>
    /// Tag 749; unusual_started and unusual_stopped (750) continue the _started/_stopped naming.
    /// </summary>
    private EventDeviceUnusualStart _event_device_unusual_started;
    [ProtoMember(749, IsRequired = false, Name=@"event_device_unusual_started", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceUnusualStart event_device_unusual_started
    {
      get { return _event_device_unusual_started; }
      set { _event_device_unusual_started = value; OnPropertyChanged("event_device_unusual_started"); }
    }

    /// <summary>
    /// Tag 750; the getter has no fallback, unlike the string member, so it returns null when
    /// unset.
    /// </summary>
    private EventDeviceUnusualStop _event_device_unusual_stopped;
    [ProtoMember(750, IsRequired = false, Name=@"event_device_unusual_stopped", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceUnusualStop event_device_unusual_stopped
    {
      get { return _event_device_unusual_stopped; }
      set { _event_device_unusual_stopped = value; OnPropertyChanged("event_device_unusual_stopped"); }
    }

    /// <summary>
    /// Tag 751; a standalone member with no paired restore counterpart in this class.
    /// </summary>
    private EventDeviceLongFailed _event_device_long_failed;
    [ProtoMember(751, IsRequired = false, Name=@"event_device_long_failed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceLongFailed event_device_long_failed
    {
      get { return _event_device_long_failed; }
      set { _event_device_long_failed = value; OnPropertyChanged("event_device_long_failed"); }
    }

    /// <summary>
    /// Tag 752; paused and resumed (753) are separate references.
    /// </summary>
    private EventDevicePaused _event_device_paused;
    [ProtoMember(752, IsRequired = false, Name=@"event_device_paused", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDevicePaused event_device_paused
    {
      get { return _event_device_paused; }
      set { _event_device_paused = value; OnPropertyChanged("event_device_paused"); }
    }

    /// <summary>
    /// Tag 753, key 753*8+2 = 6026.
    /// </summary>
    private EventDeviceResumed _event_device_resumed;
    [ProtoMember(753, IsRequired = false, Name=@"event_device_resumed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceResumed event_device_resumed
    {
      get { return _event_device_resumed; }
      set { _event_device_resumed = value; OnPropertyChanged("event_device_resumed"); }
    }

    /// <summary>
    /// Tag 754; the anomaly pair on 754 and 755 is separate from the classified object anomaly pair
    /// on 756 and 757.
    /// </summary>
    private EventDeviceAnomalyStart _event_device_anomaly_start;
    [ProtoMember(754, IsRequired = false, Name=@"event_device_anomaly_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceAnomalyStart event_device_anomaly_start
    {
      get { return _event_device_anomaly_start; }
      set { _event_device_anomaly_start = value; OnPropertyChanged("event_device_anomaly_start"); }
    }

    /// <summary>
    /// Tag 755; setting this never touches event_device_anomaly_start.
    /// </summary>
    private EventDeviceAnomalyStop _event_device_anomaly_stop;
    [ProtoMember(755, IsRequired = false, Name=@"event_device_anomaly_stop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceAnomalyStop event_device_anomaly_stop
    {
      get { return _event_device_anomaly_stop; }
      set { _event_device_anomaly_stop = value; OnPropertyChanged("event_device_anomaly_stop"); }
    }

    /// <summary>
    /// Tag 756; a different type from EventDeviceAnomalyStart, so an instance of one cannot be
    /// assigned to the other's property.
    /// </summary>
    private EventDeviceClassifiedObjectAnomalyStart _event_device_classified_object_anomaly_start;
    [ProtoMember(756, IsRequired = false, Name=@"event_device_classified_object_anomaly_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceClassifiedObjectAnomalyStart event_device_classified_object_anomaly_start
    {
      get { return _event_device_classified_object_anomaly_start; }
      set { _event_device_classified_object_anomaly_start = value; OnPropertyChanged("event_device_classified_object_anomaly_start"); }
    }

    /// <summary>
    /// Tag 757; tag 758 after it is not declared, leaving face_match_start on 759.
    /// </summary>
    private EventDeviceClassifiedObjectAnomalyStop _event_device_classified_object_anomaly_stop;
    [ProtoMember(757, IsRequired = false, Name=@"event_device_classified_object_anomaly_stop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceClassifiedObjectAnomalyStop event_device_classified_object_anomaly_stop
    {
      get { return _event_device_classified_object_anomaly_stop; }
      set { _event_device_classified_object_anomaly_stop = value; OnPropertyChanged("event_device_classified_object_anomaly_stop"); }
    }

    /// <summary>
    /// Tag 759; face_match start and stop sit on 759 and 760.
    /// </summary>
    private EventDeviceFaceMatchStart _event_device_face_match_start;
    [ProtoMember(759, IsRequired = false, Name=@"event_device_face_match_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceFaceMatchStart event_device_face_match_start
    {
      get { return _event_device_face_match_start; }
      set { _event_device_face_match_start = value; OnPropertyChanged("event_device_face_match_start"); }
    }

    /// <summary>
    /// Tag 760, key 760*8+2 = 6082.
    /// </summary>
    private EventDeviceFaceMatchStop _event_device_face_match_stop;
    [ProtoMember(760, IsRequired = false, Name=@"event_device_face_match_stop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceFaceMatchStop event_device_face_match_stop
    {
      get { return _event_device_face_match_stop; }
      set { _event_device_face_match_stop = value; OnPropertyChanged("event_device_face_match_stop"); }
    }

    /// <summary>
    /// Tag 761; the facet pair on 761 and 762 is distinct from face_match despite the similar
    /// names.
    /// </summary>
    private EventDeviceFacetStart _event_device_facet_start;
    [ProtoMember(761, IsRequired = false, Name=@"event_device_facet_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceFacetStart event_device_facet_start
    {
      get { return _event_device_facet_start; }
      set { _event_device_facet_start = value; OnPropertyChanged("event_device_facet_start"); }
    }

    /// <summary>
    /// Tag 762; null until assigned, and left out of the output while null.
    /// </summary>
    private EventDeviceFacetStop _event_device_facet_stop;
    [ProtoMember(762, IsRequired = false, Name=@"event_device_facet_stop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceFacetStop event_device_facet_stop
    {
      get { return _event_device_facet_stop; }
      set { _event_device_facet_stop = value; OnPropertyChanged("event_device_facet_stop"); }
    }

    /// <summary>
    /// Tag 763 holds the lpr update member, placed well after the other lpr members on 710 to 712.
    /// </summary>
    private EventDeviceLprPlateUpdate _event_device_lpr_plate_update;
    [ProtoMember(763, IsRequired = false, Name=@"event_device_lpr_plate_update", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceLprPlateUpdate event_device_lpr_plate_update
    {
      get { return _event_device_lpr_plate_update; }
      set { _event_device_lpr_plate_update = value; OnPropertyChanged("event_device_lpr_plate_update"); }
    }

    /// <summary>
    /// Tag 764; a single change payload with no start/stop pair.
    /// </summary>
    private EventDeviceEncryptionModeChanged _event_device_encryption_mode_changed;
    [ProtoMember(764, IsRequired = false, Name=@"event_device_encryption_mode_changed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceEncryptionModeChanged event_device_encryption_mode_changed
    {
      get { return _event_device_encryption_mode_changed; }
      set { _event_device_encryption_mode_changed = value; OnPropertyChanged("event_device_encryption_mode_changed"); }
    }

    /// <summary>
    /// Tag 765; the health status payload is a message, not an enum like event_type, so it has no
    /// built-in fallback value and reads null when unset.
    /// </summary>
    private EventDeviceHealthStatus _event_device_health_status;
    [ProtoMember(765, IsRequired = false, Name=@"event_device_health_status", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceHealthStatus event_device_health_status
    {
      get { return _event_device_health_status; }
      set { _event_device_health_status = value; OnPropertyChanged("event_device_health_status"); }
    }

    /// <summary>
    /// Tag 766; error and status (767) for the user-defined arbitrary event sit beside the
    /// start/stop members on 743 and 744.
    /// </summary>
    private EventDeviceUserDefinedArbitraryEventError _event_device_user_defined_arbitrary_event_error;
    [ProtoMember(766, IsRequired = false, Name=@"event_device_user_defined_arbitrary_event_error", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceUserDefinedArbitraryEventError event_device_user_defined_arbitrary_event_error
    {
      get { return _event_device_user_defined_arbitrary_event_error; }
      set { _event_device_user_defined_arbitrary_event_error = value; OnPropertyChanged("event_device_user_defined_arbitrary_event_error"); }
    }

    /// <summary>
    /// Tag 767, key 767*8+2 = 6138.
    /// </summary>
    private EventDeviceUserDefinedArbitraryEventStatus _event_device_user_defined_arbitrary_event_status;
    [ProtoMember(767, IsRequired = false, Name=@"event_device_user_defined_arbitrary_event_status", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceUserDefinedArbitraryEventStatus event_device_user_defined_arbitrary_event_status
    {
      get { return _event_device_user_defined_arbitrary_event_status; }
      set { _event_device_user_defined_arbitrary_event_status = value; OnPropertyChanged("event_device_user_defined_arbitrary_event_status"); }
    }

    /// <summary>
    /// Tag 768; wiper_stalled and wiper_resumed (769) form a pair by name only.
    /// </summary>
    private EventDeviceWiperStalled _event_device_wiper_stalled;
    [ProtoMember(768, IsRequired = false, Name=@"event_device_wiper_stalled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceWiperStalled event_device_wiper_stalled
    {
      get { return _event_device_wiper_stalled; }
      set { _event_device_wiper_stalled = value; OnPropertyChanged("event_device_wiper_stalled"); }
    }

    /// <summary>
    /// Tag 769; tags 770 and 771 are not declared, so the last device member sits on 772.
    /// </summary>
    private EventDeviceWiperResumed _event_device_wiper_resumed;
    [ProtoMember(769, IsRequired = false, Name=@"event_device_wiper_resumed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceWiperResumed event_device_wiper_resumed
    {
      get { return _event_device_wiper_resumed; }
      set { _event_device_wiper_resumed = value; OnPropertyChanged("event_device_wiper_resumed"); }
    }

    /// <summary>
    /// Tag 772 closes the device range; reusing a tag that another member already holds would make
    /// bytes written for one be read as the other.
    /// </summary>
    private EventDeviceObjectDescription _event_device_object_description;
    [ProtoMember(772, IsRequired = false, Name=@"event_device_object_description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventDeviceObjectDescription event_device_object_description
    {
      get { return _event_device_object_description; }
      set { _event_device_object_description = value; OnPropertyChanged("event_device_object_description"); }
    }

    /// <summary>
    /// Storage members run without gaps from tag 1000 to 1014; tag 1000's key is 1000*8+2 = 8002.
    /// </summary>
    private EventStorageInitError _event_storage_init_error;
    [ProtoMember(1000, IsRequired = false, Name=@"event_storage_init_error", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventStorageInitError event_storage_init_error
    {
      get { return _event_storage_init_error; }
      set { _event_storage_init_error = value; OnPropertyChanged("event_storage_init_error"); }
    }

    /// <summary>
    /// Tag 1001; the getter returns null when no low disk space payload was assigned or read.
    /// </summary>
    private EventStorageLowDiskSpace _event_storage_low_disk_space;
    [ProtoMember(1001, IsRequired = false, Name=@"event_storage_low_disk_space", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventStorageLowDiskSpace event_storage_low_disk_space
    {
      get { return _event_storage_low_disk_space; }
      set { _event_storage_low_disk_space = value; OnPropertyChanged("event_storage_low_disk_space"); }
    }

    /// <summary>
    /// Tag 1002; backup started, ended (1003) and reset (1014) are three independent members.
    /// </summary>
    private EventStorageBackupStarted _event_storage_backup_started;
    [ProtoMember(1002, IsRequired = false, Name=@"event_storage_backup_started", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventStorageBackupStarted event_storage_backup_started
    {
      get { return _event_storage_backup_started; }
      set { _event_storage_backup_started = value; OnPropertyChanged("event_storage_backup_started"); }
    }

    /// <summary>
    /// Tag 1003; ended is held apart from started, so one event can carry either, both or neither.
    /// </summary>
    private EventStorageBackupEnded _event_storage_backup_ended;
    [ProtoMember(1003, IsRequired = false, Name=@"event_storage_backup_ended", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventStorageBackupEnded event_storage_backup_ended
    {
      get { return _event_storage_backup_ended; }
      set { _event_storage_backup_ended = value; OnPropertyChanged("event_storage_backup_ended"); }
    }

    /// <summary>
    /// Tag 1004; upgrade data started and ended (1005) follow the same pattern as backup.
    /// </summary>
    private EventStorageUpgradeDataStarted _event_storage_upgrade_data_started;
    [ProtoMember(1004, IsRequired = false, Name=@"event_storage_upgrade_data_started", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventStorageUpgradeDataStarted event_storage_upgrade_data_started
    {
      get { return _event_storage_upgrade_data_started; }
      set { _event_storage_upgrade_data_started = value; OnPropertyChanged("event_storage_upgrade_data_started"); }
    }

    /// <summary>
    /// Tag 1005, key 1005*8+2 = 8042.
    /// </summary>
    private EventStorageUpgradeDataEnded _event_storage_upgrade_data_ended;
    [ProtoMember(1005, IsRequired = false, Name=@"event_storage_upgrade_data_ended", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventStorageUpgradeDataEnded event_storage_upgrade_data_ended
    {
      get { return _event_storage_upgrade_data_ended; }
      set { _event_storage_upgrade_data_ended = value; OnPropertyChanged("event_storage_upgrade_data_ended"); }
    }

    /// <summary>
    /// Tag 1006; the recovery pair is 1006 and 1007.
    /// </summary>
    private EventStorageRecoveryStarted _event_storage_recovery_started;
    [ProtoMember(1006, IsRequired = false, Name=@"event_storage_recovery_started", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventStorageRecoveryStarted event_storage_recovery_started
    {
      get { return _event_storage_recovery_started; }
      set { _event_storage_recovery_started = value; OnPropertyChanged("event_storage_recovery_started"); }
    }

    /// <summary>
    /// Tag 1007; unrelated to the db environment recovered member on tag 400, which is a different
    /// type.
    /// </summary>
    private EventStorageRecoveryEnded _event_storage_recovery_ended;
    [ProtoMember(1007, IsRequired = false, Name=@"event_storage_recovery_ended", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventStorageRecoveryEnded event_storage_recovery_ended
    {
      get { return _event_storage_recovery_ended; }
      set { _event_storage_recovery_ended = value; OnPropertyChanged("event_storage_recovery_ended"); }
    }

    /// <summary>
    /// Tag 1008; queue full, writes blocked (1009) and writes failed (1010) are three separate
    /// payloads.
    /// </summary>
    private EventStorageWriteQueueFull _event_storage_write_queue_full;
    [ProtoMember(1008, IsRequired = false, Name=@"event_storage_write_queue_full", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventStorageWriteQueueFull event_storage_write_queue_full
    {
      get { return _event_storage_write_queue_full; }
      set { _event_storage_write_queue_full = value; OnPropertyChanged("event_storage_write_queue_full"); }
    }

    /// <summary>
    /// Tag 1009; like the other storage members it carries DefaultValue(null), matching the null
    /// the field starts with.
    /// </summary>
    private EventStorageWritesBlocked _event_storage_writes_blocked;
    [ProtoMember(1009, IsRequired = false, Name=@"event_storage_writes_blocked", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventStorageWritesBlocked event_storage_writes_blocked
    {
      get { return _event_storage_writes_blocked; }
      set { _event_storage_writes_blocked = value; OnPropertyChanged("event_storage_writes_blocked"); }
    }

    /// <summary>
    /// Tag 1010; setting it does not change event_type, which is a separate scalar on tag 15.
    /// </summary>
    private EventStorageWritesFailed _event_storage_writes_failed;
    [ProtoMember(1010, IsRequired = false, Name=@"event_storage_writes_failed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventStorageWritesFailed event_storage_writes_failed
    {
      get { return _event_storage_writes_failed; }
      set { _event_storage_writes_failed = value; OnPropertyChanged("event_storage_writes_failed"); }
    }

    /// <summary>
    /// Tag 1011; volume failed and restored (1012) pair by name.
    /// </summary>
    private EventStorageVolumeFailed _event_storage_volume_failed;
    [ProtoMember(1011, IsRequired = false, Name=@"event_storage_volume_failed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventStorageVolumeFailed event_storage_volume_failed
    {
      get { return _event_storage_volume_failed; }
      set { _event_storage_volume_failed = value; OnPropertyChanged("event_storage_volume_failed"); }
    }

    /// <summary>
    /// Tag 1012, key 1012*8+2 = 8098.
    /// </summary>
    private EventStorageVolumeRestored _event_storage_volume_restored;
    [ProtoMember(1012, IsRequired = false, Name=@"event_storage_volume_restored", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventStorageVolumeRestored event_storage_volume_restored
    {
      get { return _event_storage_volume_restored; }
      set { _event_storage_volume_restored = value; OnPropertyChanged("event_storage_volume_restored"); }
    }

    /// <summary>
    /// Tag 1013; its getter returns the stored instance, not a copy.
    /// </summary>
    private EventStorageSaveBookmarkFailed _event_storage_save_bookmark_failed;
    [ProtoMember(1013, IsRequired = false, Name=@"event_storage_save_bookmark_failed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventStorageSaveBookmarkFailed event_storage_save_bookmark_failed
    {
      get { return _event_storage_save_bookmark_failed; }
      set { _event_storage_save_bookmark_failed = value; OnPropertyChanged("event_storage_save_bookmark_failed"); }
    }

    /// <summary>
    /// Tag 1014 closes the storage range; the next payload tag jumps to 1302.
    /// </summary>
    private EventStorageBackupReset _event_storage_backup_reset;
    [ProtoMember(1014, IsRequired = false, Name=@"event_storage_backup_reset", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventStorageBackupReset event_storage_backup_reset
    {
      get { return _event_storage_backup_reset; }
      set { _event_storage_backup_reset = value; OnPropertyChanged("event_storage_backup_reset"); }
    }

    /// <summary>
    /// System members start on tag 1302, with 1300 and 1301 not declared here; key 1302*8+2 =
    /// 10418.
    /// </summary>
    private EventSystemEmailError _event_system_email_error;
    [ProtoMember(1302, IsRequired = false, Name=@"event_system_email_error", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventSystemEmailError event_system_email_error
    {
      get { return _event_system_email_error; }
      set { _event_system_email_error = value; OnPropertyChanged("event_system_email_error"); }
    }

    /// <summary>
    /// Tag 1305, after undeclared 1303 and 1304; added and removed (1306) are independent.
    /// </summary>
    private EventSystemNetInterfaceAdded _event_system_net_interface_added;
    [ProtoMember(1305, IsRequired = false, Name=@"event_system_net_interface_added", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventSystemNetInterfaceAdded event_system_net_interface_added
    {
      get { return _event_system_net_interface_added; }
      set { _event_system_net_interface_added = value; OnPropertyChanged("event_system_net_interface_added"); }
    }

    /// <summary>
    /// Tag 1306; assigning null clears it from output.
    /// </summary>
    private EventSystemNetInterfaceRemoved _event_system_net_interface_removed;
    [ProtoMember(1306, IsRequired = false, Name=@"event_system_net_interface_removed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventSystemNetInterfaceRemoved event_system_net_interface_removed
    {
      get { return _event_system_net_interface_removed; }
      set { _event_system_net_interface_removed = value; OnPropertyChanged("event_system_net_interface_removed"); }
    }

    /// <summary>
    /// Tag 1309; 1307 and 1308 are undeclared, and any fields read on them go to extensionObject.
    /// </summary>
    private EventSystemLowResources _event_system_low_resources;
    [ProtoMember(1309, IsRequired = false, Name=@"event_system_low_resources", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventSystemLowResources event_system_low_resources
    {
      get { return _event_system_low_resources; }
      set { _event_system_low_resources = value; OnPropertyChanged("event_system_low_resources"); }
    }

    /// <summary>
    /// Tag 1310; the error details are whatever EventSystemPluginLoadError carries, not fields of
    /// this class.
    /// </summary>
    private EventSystemPluginLoadError _event_system_plugin_load_error;
    [ProtoMember(1310, IsRequired = false, Name=@"event_system_plugin_load_error", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventSystemPluginLoadError event_system_plugin_load_error
    {
      get { return _event_system_plugin_load_error; }
      set { _event_system_plugin_load_error = value; OnPropertyChanged("event_system_plugin_load_error"); }
    }

    /// <summary>
    /// Tag 1313, after undeclared 1311 and 1312; disconnected, incompatible (1314) and
    /// connection_lost (1316) are separate members.
    /// </summary>
    private EventSystemServerDisconnected _event_system_server_disconnected;
    [ProtoMember(1313, IsRequired = false, Name=@"event_system_server_disconnected", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventSystemServerDisconnected event_system_server_disconnected
    {
      get { return _event_system_server_disconnected; }
      set { _event_system_server_disconnected = value; OnPropertyChanged("event_system_server_disconnected"); }
    }

    /// <summary>
    /// Tag 1314, key 1314*8+2 = 10514.
    /// </summary>
    private EventSystemServerIncompatible _event_system_server_incompatible;
    [ProtoMember(1314, IsRequired = false, Name=@"event_system_server_incompatible", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventSystemServerIncompatible event_system_server_incompatible
    {
      get { return _event_system_server_incompatible; }
      set { _event_system_server_incompatible = value; OnPropertyChanged("event_system_server_incompatible"); }
    }

    /// <summary>
    /// Tag 1315; unrelated to the storage volume members even though both name failures.
    /// </summary>
    private EventSystemHardwareError _event_system_hardware_error;
    [ProtoMember(1315, IsRequired = false, Name=@"event_system_hardware_error", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventSystemHardwareError event_system_hardware_error
    {
      get { return _event_system_hardware_error; }
      set { _event_system_hardware_error = value; OnPropertyChanged("event_system_hardware_error"); }
    }

    /// <summary>
    /// Tag 1316; a distinct type from server_disconnected on 1313, so each is read on its own.
    /// </summary>
    private EventSystemServerConnectionLost _event_system_server_connection_lost;
    [ProtoMember(1316, IsRequired = false, Name=@"event_system_server_connection_lost", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventSystemServerConnectionLost event_system_server_connection_lost
    {
      get { return _event_system_server_connection_lost; }
      set { _event_system_server_connection_lost = value; OnPropertyChanged("event_system_server_connection_lost"); }
    }

    /// <summary>
    /// Tag 1317; detected and resolved (1318) for cluster network failure are a pair by name.
    /// </summary>
    private EventSystemClusterNetworkFailureDetected _event_system_cluster_network_failure_detected;
    [ProtoMember(1317, IsRequired = false, Name=@"event_system_cluster_network_failure_detected", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventSystemClusterNetworkFailureDetected event_system_cluster_network_failure_detected
    {
      get { return _event_system_cluster_network_failure_detected; }
      set { _event_system_cluster_network_failure_detected = value; OnPropertyChanged("event_system_cluster_network_failure_detected"); }
    }

    /// <summary>
    /// Tag 1318; setting resolved does not clear detected.
    /// </summary>
    private EventSystemClusterNetworkFailureResolved _event_system_cluster_network_failure_resolved;
    [ProtoMember(1318, IsRequired = false, Name=@"event_system_cluster_network_failure_resolved", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventSystemClusterNetworkFailureResolved event_system_cluster_network_failure_resolved
    {
      get { return _event_system_cluster_network_failure_resolved; }
      set { _event_system_cluster_network_failure_resolved = value; OnPropertyChanged("event_system_cluster_network_failure_resolved"); }
    }

    /// <summary>
    /// Tag 1319; a system-side test message payload, separate from the user-side one on tag 1662.
    /// </summary>
    private EventSystemCentralStationTestMessage _event_system_central_station_test_message;
    [ProtoMember(1319, IsRequired = false, Name=@"event_system_central_station_test_message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventSystemCentralStationTestMessage event_system_central_station_test_message
    {
      get { return _event_system_central_station_test_message; }
      set { _event_system_central_station_test_message = value; OnPropertyChanged("event_system_central_station_test_message"); }
    }

    /// <summary>
    /// Tag 1320; the sync payload is distinct from active_directory_connection_failed on 1329.
    /// </summary>
    private EventSystemActiveDirectorySync _event_system_active_directory_sync;
    [ProtoMember(1320, IsRequired = false, Name=@"event_system_active_directory_sync", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventSystemActiveDirectorySync event_system_active_directory_sync
    {
      get { return _event_system_active_directory_sync; }
      set { _event_system_active_directory_sync = value; OnPropertyChanged("event_system_active_directory_sync"); }
    }

    /// <summary>
    /// Tag 1321; analytics queue full and connection lost (1322) are independent.
    /// </summary>
    private EventSystemAnalyticsQueueFull _event_system_analytics_queue_full;
    [ProtoMember(1321, IsRequired = false, Name=@"event_system_analytics_queue_full", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventSystemAnalyticsQueueFull event_system_analytics_queue_full
    {
      get { return _event_system_analytics_queue_full; }
      set { _event_system_analytics_queue_full = value; OnPropertyChanged("event_system_analytics_queue_full"); }
    }

    /// <summary>
    /// Tag 1322, key 1322*8+2 = 10578.
    /// </summary>
    private EventSystemAnalyticsConnectionLost _event_system_analytics_connection_lost;
    [ProtoMember(1322, IsRequired = false, Name=@"event_system_analytics_connection_lost", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventSystemAnalyticsConnectionLost event_system_analytics_connection_lost
    {
      get { return _event_system_analytics_connection_lost; }
      set { _event_system_analytics_connection_lost = value; OnPropertyChanged("event_system_analytics_connection_lost"); }
    }

    /// <summary>
    /// Tag 1323; system-level lpr start and stop (1324), separate from the device lpr members in
    /// the 700s.
    /// </summary>
    private EventSystemLprStart _event_system_lpr_start;
    [ProtoMember(1323, IsRequired = false, Name=@"event_system_lpr_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventSystemLprStart event_system_lpr_start
    {
      get { return _event_system_lpr_start; }
      set { _event_system_lpr_start = value; OnPropertyChanged("event_system_lpr_start"); }
    }

    /// <summary>
    /// Tag 1324; null until assigned.
    /// </summary>
    private EventSystemLprStop _event_system_lpr_stop;
    [ProtoMember(1324, IsRequired = false, Name=@"event_system_lpr_stop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventSystemLprStop event_system_lpr_stop
    {
      get { return _event_system_lpr_stop; }
      set { _event_system_lpr_stop = value; OnPropertyChanged("event_system_lpr_stop"); }
    }

    /// <summary>
    /// Tag 1325; claim failed and anonymous claim failed (1326) are different types.
    /// </summary>
    private EventSystemCloudClaimFailed _event_system_cloud_claim_failed;
    [ProtoMember(1325, IsRequired = false, Name=@"event_system_cloud_claim_failed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventSystemCloudClaimFailed event_system_cloud_claim_failed
    {
      get { return _event_system_cloud_claim_failed; }
      set { _event_system_cloud_claim_failed = value; OnPropertyChanged("event_system_cloud_claim_failed"); }
    }

    /// <summary>
    /// Tag 1326; the user-side anonymous claim members are on 1672 and 1673.
    /// </summary>
    private EventSystemCloudAnonymousClaimFailed _event_system_cloud_anonymous_claim_failed;
    [ProtoMember(1326, IsRequired = false, Name=@"event_system_cloud_anonymous_claim_failed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventSystemCloudAnonymousClaimFailed event_system_cloud_anonymous_claim_failed
    {
      get { return _event_system_cloud_anonymous_claim_failed; }
      set { _event_system_cloud_anonymous_claim_failed = value; OnPropertyChanged("event_system_cloud_anonymous_claim_failed"); }
    }

    /// <summary>
    /// Tag 1327; cloud connection lost, separate from cloud_ai_connection_lost on 1332.
    /// </summary>
    private EventSystemCloudConnectionLost _event_system_cloud_connection_lost;
    [ProtoMember(1327, IsRequired = false, Name=@"event_system_cloud_connection_lost", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventSystemCloudConnectionLost event_system_cloud_connection_lost
    {
      get { return _event_system_cloud_connection_lost; }
      set { _event_system_cloud_connection_lost = value; OnPropertyChanged("event_system_cloud_connection_lost"); }
    }

    /// <summary>
    /// Tag 1328; user sync and user group sync (1330) are split by the connection failure member on
    /// 1329.
    /// </summary>
    private EventSystemUserSync _event_system_user_sync;
    [ProtoMember(1328, IsRequired = false, Name=@"event_system_user_sync", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventSystemUserSync event_system_user_sync
    {
      get { return _event_system_user_sync; }
      set { _event_system_user_sync = value; OnPropertyChanged("event_system_user_sync"); }
    }

    /// <summary>
    /// Tag 1329, key 1329*8+2 = 10634.
    /// </summary>
    private EventSystemActiveDirectoryConnectionFailed _event_system_active_directory_connection_failed;
    [ProtoMember(1329, IsRequired = false, Name=@"event_system_active_directory_connection_failed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventSystemActiveDirectoryConnectionFailed event_system_active_directory_connection_failed
    {
      get { return _event_system_active_directory_connection_failed; }
      set { _event_system_active_directory_connection_failed = value; OnPropertyChanged("event_system_active_directory_connection_failed"); }
    }

    /// <summary>
    /// Tag 1330; its getter returns the stored reference.
    /// </summary>
    private EventSystemUserGroupSync _event_system_user_group_sync;
    [ProtoMember(1330, IsRequired = false, Name=@"event_system_user_group_sync", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventSystemUserGroupSync event_system_user_group_sync
    {
      get { return _event_system_user_group_sync; }
      set { _event_system_user_group_sync = value; OnPropertyChanged("event_system_user_group_sync"); }
    }

    /// <summary>
    /// Tag 1331; a single payload with no paired recovery member.
    /// </summary>
    private EventSystemMaxHttpConnectionsReached _event_system_max_http_connections_reached;
    [ProtoMember(1331, IsRequired = false, Name=@"event_system_max_http_connections_reached", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventSystemMaxHttpConnectionsReached event_system_max_http_connections_reached
    {
      get { return _event_system_max_http_connections_reached; }
      set { _event_system_max_http_connections_reached = value; OnPropertyChanged("event_system_max_http_connections_reached"); }
    }

    /// <summary>
    /// Tag 1332 closes the system range; user members begin at 1600.
    /// </summary>
    private EventSystemCloudAiConnectionLost _event_system_cloud_ai_connection_lost;
    [ProtoMember(1332, IsRequired = false, Name=@"event_system_cloud_ai_connection_lost", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventSystemCloudAiConnectionLost event_system_cloud_ai_connection_lost
    {
      get { return _event_system_cloud_ai_connection_lost; }
      set { _event_system_cloud_ai_connection_lost = value; OnPropertyChanged("event_system_cloud_ai_connection_lost"); }
    }

    /// <summary>
    /// User members run from 1600 to 1688 with only 1620 left undeclared; tag 1600's key is
    /// 1600*8+2 = 12802.
    /// </summary>
    private EventUserLogin _event_user_login;
    [ProtoMember(1600, IsRequired = false, Name=@"event_user_login", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserLogin event_user_login
    {
      get { return _event_user_login; }
      set { _event_user_login = value; OnPropertyChanged("event_user_login"); }
    }

    /// <summary>
    /// Tag 1601; login and logout are separate, and forced logout has its own member on 1624.
    /// </summary>
    private EventUserLogout _event_user_logout;
    [ProtoMember(1601, IsRequired = false, Name=@"event_user_logout", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserLogout event_user_logout
    {
      get { return _event_user_logout; }
      set { _event_user_logout = value; OnPropertyChanged("event_user_logout"); }
    }

    /// <summary>
    /// Tag 1602; unrelated to storage's save_bookmark_failed on 1013, which is a different type.
    /// </summary>
    private EventUserBookmark _event_user_bookmark;
    [ProtoMember(1602, IsRequired = false, Name=@"event_user_bookmark", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserBookmark event_user_bookmark
    {
      get { return _event_user_bookmark; }
      set { _event_user_bookmark = value; OnPropertyChanged("event_user_bookmark"); }
    }

    /// <summary>
    /// Tag 1603; the setting members for device, server (1604) and site (1648) are three
    /// independent references.
    /// </summary>
    private EventUserSettingDevice _event_user_setting_device;
    [ProtoMember(1603, IsRequired = false, Name=@"event_user_setting_device", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserSettingDevice event_user_setting_device
    {
      get { return _event_user_setting_device; }
      set { _event_user_setting_device = value; OnPropertyChanged("event_user_setting_device"); }
    }

    /// <summary>
    /// Tag 1604, key 1604*8+2 = 12834.
    /// </summary>
    private EventUserSettingServer _event_user_setting_server;
    [ProtoMember(1604, IsRequired = false, Name=@"event_user_setting_server", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserSettingServer event_user_setting_server
    {
      get { return _event_user_setting_server; }
      set { _event_user_setting_server = value; OnPropertyChanged("event_user_setting_server"); }
    }

    /// <summary>
    /// Tag 1605; a user alarm payload, separate from the alarm range that starts at 1900.
    /// </summary>
    private EventUserAlarm _event_user_alarm;
    [ProtoMember(1605, IsRequired = false, Name=@"event_user_alarm", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserAlarm event_user_alarm
    {
      get { return _event_user_alarm; }
      set { _event_user_alarm = value; OnPropertyChanged("event_user_alarm"); }
    }

    /// <summary>
    /// Tag 1606; the three ttx user members on 1606 to 1608 differ in type and are each nullable.
    /// </summary>
    private EventUserTTxDataFormat _event_user_ttx_data_format;
    [ProtoMember(1606, IsRequired = false, Name=@"event_user_ttx_data_format", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserTTxDataFormat event_user_ttx_data_format
    {
      get { return _event_user_ttx_data_format; }
      set { _event_user_ttx_data_format = value; OnPropertyChanged("event_user_ttx_data_format"); }
    }

    /// <summary>
    /// Tag 1607; assigning it raises PropertyChanged named event_user_ttx_text_source.
    /// </summary>
    private EventUserTTxTextSource _event_user_ttx_text_source;
    [ProtoMember(1607, IsRequired = false, Name=@"event_user_ttx_text_source", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserTTxTextSource event_user_ttx_text_source
    {
      get { return _event_user_ttx_text_source; }
      set { _event_user_ttx_text_source = value; OnPropertyChanged("event_user_ttx_text_source"); }
    }

    /// <summary>
    /// Tag 1608; the watch group payload, distinct from the saved view ttx panel on 1632.
    /// </summary>
    private EventUserTTxWatchGroup _event_user_ttx_watch_group;
    [ProtoMember(1608, IsRequired = false, Name=@"event_user_ttx_watch_group", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserTTxWatchGroup event_user_ttx_watch_group
    {
      get { return _event_user_ttx_watch_group; }
      set { _event_user_ttx_watch_group = value; OnPropertyChanged("event_user_ttx_watch_group"); }
    }

    /// <summary>
    /// Tag 1609; rule and rule_set_default (1610) are separate types.
    /// </summary>
    private EventUserRule _event_user_rule;
    [ProtoMember(1609, IsRequired = false, Name=@"event_user_rule", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserRule event_user_rule
    {
      get { return _event_user_rule; }
      set { _event_user_rule = value; OnPropertyChanged("event_user_rule"); }
    }

    /// <summary>
    /// Tag 1610; setting it leaves event_user_rule untouched.
    /// </summary>
    private EventUserRuleSetDefault _event_user_rule_set_default;
    [ProtoMember(1610, IsRequired = false, Name=@"event_user_rule_set_default", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserRuleSetDefault event_user_rule_set_default
    {
      get { return _event_user_rule_set_default; }
      set { _event_user_rule_set_default = value; OnPropertyChanged("event_user_rule_set_default"); }
    }

    /// <summary>
    /// Tag 1611; schedule device and schedule template (1612) are independent.
    /// </summary>
    private EventUserScheduleDevice _event_user_schedule_device;
    [ProtoMember(1611, IsRequired = false, Name=@"event_user_schedule_device", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserScheduleDevice event_user_schedule_device
    {
      get { return _event_user_schedule_device; }
      set { _event_user_schedule_device = value; OnPropertyChanged("event_user_schedule_device"); }
    }

    /// <summary>
    /// Tag 1612, key 1612*8+2 = 12898.
    /// </summary>
    private EventUserScheduleTemplate _event_user_schedule_template;
    [ProtoMember(1612, IsRequired = false, Name=@"event_user_schedule_template", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserScheduleTemplate event_user_schedule_template
    {
      get { return _event_user_schedule_template; }
      set { _event_user_schedule_template = value; OnPropertyChanged("event_user_schedule_template"); }
    }

    /// <summary>
    /// Tag 1613; user and user group (1614) are separate members.
    /// </summary>
    private EventUserUser _event_user_user;
    [ProtoMember(1613, IsRequired = false, Name=@"event_user_user", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserUser event_user_user
    {
      get { return _event_user_user; }
      set { _event_user_user = value; OnPropertyChanged("event_user_user"); }
    }

    /// <summary>
    /// Tag 1614; null when absent.
    /// </summary>
    private EventUserUserGroup _event_user_user_group;
    [ProtoMember(1614, IsRequired = false, Name=@"event_user_user_group", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserUserGroup event_user_user_group
    {
      get { return _event_user_user_group; }
      set { _event_user_user_group = value; OnPropertyChanged("event_user_user_group"); }
    }

    /// <summary>
    /// Tag 1615; device connect and disconnect (1616) here are user-side members, separate from
    /// device_connected and device_disconnected on 700 and 702.
    /// </summary>
    private EventUserDeviceConnect _event_user_device_connect;
    [ProtoMember(1615, IsRequired = false, Name=@"event_user_device_connect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserDeviceConnect event_user_device_connect
    {
      get { return _event_user_device_connect; }
      set { _event_user_device_connect = value; OnPropertyChanged("event_user_device_connect"); }
    }

    /// <summary>
    /// Tag 1616; a different type from EventDeviceDisconnected.
    /// </summary>
    private EventUserDeviceDisconnect _event_user_device_disconnect;
    [ProtoMember(1616, IsRequired = false, Name=@"event_user_device_disconnect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserDeviceDisconnect event_user_device_disconnect
    {
      get { return _event_user_device_disconnect; }
      set { _event_user_device_disconnect = value; OnPropertyChanged("event_user_device_disconnect"); }
    }

    /// <summary>
    /// Tag 1617; user device failover, distinct from the device failover pair on 733 and 734.
    /// </summary>
    private EventUserDeviceFailover _event_user_device_failover;
    [ProtoMember(1617, IsRequired = false, Name=@"event_user_device_failover", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserDeviceFailover event_user_device_failover
    {
      get { return _event_user_device_failover; }
      set { _event_user_device_failover = value; OnPropertyChanged("event_user_device_failover"); }
    }

    /// <summary>
    /// Tag 1618; the watchlist payload, with the plate channel member later on 1656.
    /// </summary>
    private EventUserLicensePlateWatchlist _event_user_license_plate_watchlist;
    [ProtoMember(1618, IsRequired = false, Name=@"event_user_license_plate_watchlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserLicensePlateWatchlist event_user_license_plate_watchlist
    {
      get { return _event_user_license_plate_watchlist; }
      set { _event_user_license_plate_watchlist = value; OnPropertyChanged("event_user_license_plate_watchlist"); }
    }

    /// <summary>
    /// Tag 1619; tag 1620 after it is the one gap in the user range, so ptz_activated starts on
    /// 1621.
    /// </summary>
    private EventUserExport _event_user_export;
    [ProtoMember(1619, IsRequired = false, Name=@"event_user_export", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserExport event_user_export
    {
      get { return _event_user_export; }
      set { _event_user_export = value; OnPropertyChanged("event_user_export"); }
    }

    /// <summary>
    /// Tag 1621; ptz activated, idle (1622) and lock (1637) are three independent members.
    /// </summary>
    private EventUserPtzActivated _event_user_ptz_activated;
    [ProtoMember(1621, IsRequired = false, Name=@"event_user_ptz_activated", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserPtzActivated event_user_ptz_activated
    {
      get { return _event_user_ptz_activated; }
      set { _event_user_ptz_activated = value; OnPropertyChanged("event_user_ptz_activated"); }
    }

    /// <summary>
    /// Tag 1622, key 1622*8+2 = 12978.
    /// </summary>
    private EventUserPtzIdle _event_user_ptz_idle;
    [ProtoMember(1622, IsRequired = false, Name=@"event_user_ptz_idle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserPtzIdle event_user_ptz_idle
    {
      get { return _event_user_ptz_idle; }
      set { _event_user_ptz_idle = value; OnPropertyChanged("event_user_ptz_idle"); }
    }

    /// <summary>
    /// Tag 1623; the digital output payload, unrelated to the device digital input members on 703
    /// and 704.
    /// </summary>
    private EventUserDigitalOutputTriggered _event_user_digital_output_triggered;
    [ProtoMember(1623, IsRequired = false, Name=@"event_user_digital_output_triggered", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserDigitalOutputTriggered event_user_digital_output_triggered
    {
      get { return _event_user_digital_output_triggered; }
      set { _event_user_digital_output_triggered = value; OnPropertyChanged("event_user_digital_output_triggered"); }
    }

    /// <summary>
    /// Tag 1624; separate from the plain logout on 1601.
    /// </summary>
    private EventUserForcedLogout _event_user_forced_logout;
    [ProtoMember(1624, IsRequired = false, Name=@"event_user_forced_logout", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserForcedLogout event_user_forced_logout
    {
      get { return _event_user_forced_logout; }
      set { _event_user_forced_logout = value; OnPropertyChanged("event_user_forced_logout"); }
    }

    /// <summary>
    /// Tag 1625; speaker activated and deactivated (1626) pair by name.
    /// </summary>
    private EventUserSpeakerActivated _event_user_speaker_activated;
    [ProtoMember(1625, IsRequired = false, Name=@"event_user_speaker_activated", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserSpeakerActivated event_user_speaker_activated
    {
      get { return _event_user_speaker_activated; }
      set { _event_user_speaker_activated = value; OnPropertyChanged("event_user_speaker_activated"); }
    }

    /// <summary>
    /// Tag 1626; clearing it does not clear speaker_activated.
    /// </summary>
    private EventUserSpeakerDeactivated _event_user_speaker_deactivated;
    [ProtoMember(1626, IsRequired = false, Name=@"event_user_speaker_deactivated", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserSpeakerDeactivated event_user_speaker_deactivated
    {
      get { return _event_user_speaker_deactivated; }
      set { _event_user_speaker_deactivated = value; OnPropertyChanged("event_user_speaker_deactivated"); }
    }

    /// <summary>
    /// Tag 1627; saved view create, delete (1628) and modify (1629) are three types.
    /// </summary>
    private EventUserSavedViewCreate _event_user_saved_view_create;
    [ProtoMember(1627, IsRequired = false, Name=@"event_user_saved_view_create", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserSavedViewCreate event_user_saved_view_create
    {
      get { return _event_user_saved_view_create; }
      set { _event_user_saved_view_create = value; OnPropertyChanged("event_user_saved_view_create"); }
    }

    /// <summary>
    /// Tag 1628; null when not set.
    /// </summary>
    private EventUserSavedViewDelete _event_user_saved_view_delete;
    [ProtoMember(1628, IsRequired = false, Name=@"event_user_saved_view_delete", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserSavedViewDelete event_user_saved_view_delete
    {
      get { return _event_user_saved_view_delete; }
      set { _event_user_saved_view_delete = value; OnPropertyChanged("event_user_saved_view_delete"); }
    }

    /// <summary>
    /// Tag 1629, key 1629*8+2 = 13034.
    /// </summary>
    private EventUserSavedViewModify _event_user_saved_view_modify;
    [ProtoMember(1629, IsRequired = false, Name=@"event_user_saved_view_modify", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserSavedViewModify event_user_saved_view_modify
    {
      get { return _event_user_saved_view_modify; }
      set { _event_user_saved_view_modify = value; OnPropertyChanged("event_user_saved_view_modify"); }
    }

    /// <summary>
    /// Tag 1630; the panel members on 1630 to 1634 each hold a different panel type.
    /// </summary>
    private EventUserSavedViewArmedPanel _event_user_saved_view_armed_panel;
    [ProtoMember(1630, IsRequired = false, Name=@"event_user_saved_view_armed_panel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserSavedViewArmedPanel event_user_saved_view_armed_panel
    {
      get { return _event_user_saved_view_armed_panel; }
      set { _event_user_saved_view_armed_panel = value; OnPropertyChanged("event_user_saved_view_armed_panel"); }
    }

    /// <summary>
    /// Tag 1631; the web panel payload, separate from the web link members on 1645 to 1647.
    /// </summary>
    private EventUserSavedViewWebPanel _event_user_saved_view_web_panel;
    [ProtoMember(1631, IsRequired = false, Name=@"event_user_saved_view_web_panel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserSavedViewWebPanel event_user_saved_view_web_panel
    {
      get { return _event_user_saved_view_web_panel; }
      set { _event_user_saved_view_web_panel = value; OnPropertyChanged("event_user_saved_view_web_panel"); }
    }

    /// <summary>
    /// Tag 1632; the ttx panel, independent of the ttx watch group on 1608.
    /// </summary>
    private EventUserSavedViewTtxPanel _event_user_saved_view_ttx_panel;
    [ProtoMember(1632, IsRequired = false, Name=@"event_user_saved_view_ttx_panel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserSavedViewTtxPanel event_user_saved_view_ttx_panel
    {
      get { return _event_user_saved_view_ttx_panel; }
      set { _event_user_saved_view_ttx_panel = value; OnPropertyChanged("event_user_saved_view_ttx_panel"); }
    }

    /// <summary>
    /// Tag 1633; the map panel, distinct from the map create, delete and modify members on 1642 to
    /// 1644.
    /// </summary>
    private EventUserSavedViewMapPanel _event_user_saved_view_map_panel;
    [ProtoMember(1633, IsRequired = false, Name=@"event_user_saved_view_map_panel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserSavedViewMapPanel event_user_saved_view_map_panel
    {
      get { return _event_user_saved_view_map_panel; }
      set { _event_user_saved_view_map_panel = value; OnPropertyChanged("event_user_saved_view_map_panel"); }
    }

    /// <summary>
    /// Tag 1634 is the last panel member.
    /// </summary>
    private EventUserSavedViewImagePanel _event_user_saved_view_image_panel;
    [ProtoMember(1634, IsRequired = false, Name=@"event_user_saved_view_image_panel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserSavedViewImagePanel event_user_saved_view_image_panel
    {
      get { return _event_user_saved_view_image_panel; }
      set { _event_user_saved_view_image_panel = value; OnPropertyChanged("event_user_saved_view_image_panel"); }
    }

    /// <summary>
    /// Tag 1635; a single request payload with no reply member in this class.
    /// </summary>
    private EventUserViewCollaborationRequest _event_user_view_collaboration_request;
    [ProtoMember(1635, IsRequired = false, Name=@"event_user_view_collaboration_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserViewCollaborationRequest event_user_view_collaboration_request
    {
      get { return _event_user_view_collaboration_request; }
      set { _event_user_view_collaboration_request = value; OnPropertyChanged("event_user_view_collaboration_request"); }
    }

    /// <summary>
    /// Tag 1636, key 1636*8+2 = 13090.
    /// </summary>
    private EventUserVirtualMatrixMonitorOpen _event_user_virtual_matrix_monitor_open;
    [ProtoMember(1636, IsRequired = false, Name=@"event_user_virtual_matrix_monitor_open", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserVirtualMatrixMonitorOpen event_user_virtual_matrix_monitor_open
    {
      get { return _event_user_virtual_matrix_monitor_open; }
      set { _event_user_virtual_matrix_monitor_open = value; OnPropertyChanged("event_user_virtual_matrix_monitor_open"); }
    }

    /// <summary>
    /// Tag 1637; ptz lock sits apart from the ptz pair on 1621 and 1622.
    /// </summary>
    private EventUserPtzLock _event_user_ptz_lock;
    [ProtoMember(1637, IsRequired = false, Name=@"event_user_ptz_lock", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserPtzLock event_user_ptz_lock
    {
      get { return _event_user_ptz_lock; }
      set { _event_user_ptz_lock = value; OnPropertyChanged("event_user_ptz_lock"); }
    }

    /// <summary>
    /// Tag 1638; the four cluster settings members on 1638 to 1641 split export and import into
    /// success and fail types.
    /// </summary>
    private EventUserClusterSettingsExportSuccess _event_user_cluster_settings_export_success;
    [ProtoMember(1638, IsRequired = false, Name=@"event_user_cluster_settings_export_success", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserClusterSettingsExportSuccess event_user_cluster_settings_export_success
    {
      get { return _event_user_cluster_settings_export_success; }
      set { _event_user_cluster_settings_export_success = value; OnPropertyChanged("event_user_cluster_settings_export_success"); }
    }

    /// <summary>
    /// Tag 1639; fail is held in its own member, so success and fail can both be set on one
    /// instance.
    /// </summary>
    private EventUserClusterSettingsExportFail _event_user_cluster_settings_export_fail;
    [ProtoMember(1639, IsRequired = false, Name=@"event_user_cluster_settings_export_fail", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserClusterSettingsExportFail event_user_cluster_settings_export_fail
    {
      get { return _event_user_cluster_settings_export_fail; }
      set { _event_user_cluster_settings_export_fail = value; OnPropertyChanged("event_user_cluster_settings_export_fail"); }
    }

    /// <summary>
    /// Tag 1640; import success, separate from the export pair on 1638 and 1639.
    /// </summary>
    private EventUserClusterSettingsImportSuccess _event_user_cluster_settings_import_success;
    [ProtoMember(1640, IsRequired = false, Name=@"event_user_cluster_settings_import_success", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserClusterSettingsImportSuccess event_user_cluster_settings_import_success
    {
      get { return _event_user_cluster_settings_import_success; }
      set { _event_user_cluster_settings_import_success = value; OnPropertyChanged("event_user_cluster_settings_import_success"); }
    }

    /// <summary>
    /// Tag 1641, key 1641*8+2 = 13130.
    /// </summary>
    private EventUserClusterSettingsImportFail _event_user_cluster_settings_import_fail;
    [ProtoMember(1641, IsRequired = false, Name=@"event_user_cluster_settings_import_fail", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserClusterSettingsImportFail event_user_cluster_settings_import_fail
    {
      get { return _event_user_cluster_settings_import_fail; }
      set { _event_user_cluster_settings_import_fail = value; OnPropertyChanged("event_user_cluster_settings_import_fail"); }
    }

    /// <summary>
    /// Tag 1642; map create, delete (1643) and modify (1644) mirror the saved view trio on 1627 to
    /// 1629.
    /// </summary>
    private EventUserMapCreate _event_user_map_create;
    [ProtoMember(1642, IsRequired = false, Name=@"event_user_map_create", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserMapCreate event_user_map_create
    {
      get { return _event_user_map_create; }
      set { _event_user_map_create = value; OnPropertyChanged("event_user_map_create"); }
    }

    /// <summary>
    /// Tag 1643; assigning null raises PropertyChanged and removes the tag from output.
    /// </summary>
    private EventUserMapDelete _event_user_map_delete;
    [ProtoMember(1643, IsRequired = false, Name=@"event_user_map_delete", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserMapDelete event_user_map_delete
    {
      get { return _event_user_map_delete; }
      set { _event_user_map_delete = value; OnPropertyChanged("event_user_map_delete"); }
    }

    /// <summary>
    /// Tag 1644; the map_device_action member on 1688 is a separate type.
    /// </summary>
    private EventUserMapModify _event_user_map_modify;
    [ProtoMember(1644, IsRequired = false, Name=@"event_user_map_modify", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserMapModify event_user_map_modify
    {
      get { return _event_user_map_modify; }
      set { _event_user_map_modify = value; OnPropertyChanged("event_user_map_modify"); }
    }

    /// <summary>
    /// Tag 1645; web link create, delete (1646) and modify (1647) follow the same
    /// create/delete/modify split.
    /// </summary>
    private EventUserWebLinkCreate _event_user_web_link_create;
    [ProtoMember(1645, IsRequired = false, Name=@"event_user_web_link_create", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserWebLinkCreate event_user_web_link_create
    {
      get { return _event_user_web_link_create; }
      set { _event_user_web_link_create = value; OnPropertyChanged("event_user_web_link_create"); }
    }

    /// <summary>
    /// Tag 1646; null when absent.
    /// </summary>
    private EventUserWebLinkDelete _event_user_web_link_delete;
    [ProtoMember(1646, IsRequired = false, Name=@"event_user_web_link_delete", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserWebLinkDelete event_user_web_link_delete
    {
      get { return _event_user_web_link_delete; }
      set { _event_user_web_link_delete = value; OnPropertyChanged("event_user_web_link_delete"); }
    }

    /// <summary>
    /// Tag 1647, key 1647*8+2 = 13178.
    /// </summary>
    private EventUserWebLinkModify _event_user_web_link_modify;
    [ProtoMember(1647, IsRequired = false, Name=@"event_user_web_link_modify", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserWebLinkModify event_user_web_link_modify
    {
      get { return _event_user_web_link_modify; }
      set { _event_user_web_link_modify = value; OnPropertyChanged("event_user_web_link_modify"); }
    }

    /// <summary>
    /// Tag 1648; the site setting payload, placed after the device and server settings on 1603 and
    /// 1604.
    /// </summary>
    private EventUserSettingSite _event_user_setting_site;
    [ProtoMember(1648, IsRequired = false, Name=@"event_user_setting_site", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserSettingSite event_user_setting_site
    {
      get { return _event_user_setting_site; }
      set { _event_user_setting_site = value; OnPropertyChanged("event_user_setting_site"); }
    }

    /// <summary>
    /// Tag 1649; site view modify is one member with no create or delete counterpart here.
    /// </summary>
    private EventUserSiteViewModify _event_user_site_view_modify;
    [ProtoMember(1649, IsRequired = false, Name=@"event_user_site_view_modify", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserSiteViewModify event_user_site_view_modify
    {
      get { return _event_user_site_view_modify; }
      set { _event_user_site_view_modify = value; OnPropertyChanged("event_user_site_view_modify"); }
    }

    /// <summary>
    /// Tag 1650; a single macro payload.
    /// </summary>
    private EventUserMacroTriggered _event_user_macro_triggered;
    [ProtoMember(1650, IsRequired = false, Name=@"event_user_macro_triggered", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserMacroTriggered event_user_macro_triggered
    {
      get { return _event_user_macro_triggered; }
      set { _event_user_macro_triggered = value; OnPropertyChanged("event_user_macro_triggered"); }
    }

    /// <summary>
    /// Tag 1651; client upgrade start, success (1652) and fail (1653) are three separate types.
    /// </summary>
    private EventUserClientUpgradeStart _event_user_client_upgrade_start;
    [ProtoMember(1651, IsRequired = false, Name=@"event_user_client_upgrade_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserClientUpgradeStart event_user_client_upgrade_start
    {
      get { return _event_user_client_upgrade_start; }
      set { _event_user_client_upgrade_start = value; OnPropertyChanged("event_user_client_upgrade_start"); }
    }

    /// <summary>
    /// Tag 1652; setting success leaves start and fail untouched.
    /// </summary>
    private EventUserClientUpgradeSuccess _event_user_client_upgrade_success;
    [ProtoMember(1652, IsRequired = false, Name=@"event_user_client_upgrade_success", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserClientUpgradeSuccess event_user_client_upgrade_success
    {
      get { return _event_user_client_upgrade_success; }
      set { _event_user_client_upgrade_success = value; OnPropertyChanged("event_user_client_upgrade_success"); }
    }

    /// <summary>
    /// Tag 1653, key 1653*8+2 = 13226.
    /// </summary>
    private EventUserClientUpgradeFail _event_user_client_upgrade_fail;
    [ProtoMember(1653, IsRequired = false, Name=@"event_user_client_upgrade_fail", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserClientUpgradeFail event_user_client_upgrade_fail
    {
      get { return _event_user_client_upgrade_fail; }
      set { _event_user_client_upgrade_fail = value; OnPropertyChanged("event_user_client_upgrade_fail"); }
    }

    /// <summary>
    /// Tag 1654; cluster merge success and fail (1655), with extended merge members on 1679 and
    /// 1680.
    /// </summary>
    private EventUserClusterMergeSuccess _event_user_cluster_merge_success;
    [ProtoMember(1654, IsRequired = false, Name=@"event_user_cluster_merge_success", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserClusterMergeSuccess event_user_cluster_merge_success
    {
      get { return _event_user_cluster_merge_success; }
      set { _event_user_cluster_merge_success = value; OnPropertyChanged("event_user_cluster_merge_success"); }
    }

    /// <summary>
    /// Tag 1655; a separate type from EventUserClusterExtendedMergeFail.
    /// </summary>
    private EventUserClusterMergeFail _event_user_cluster_merge_fail;
    [ProtoMember(1655, IsRequired = false, Name=@"event_user_cluster_merge_fail", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserClusterMergeFail event_user_cluster_merge_fail
    {
      get { return _event_user_cluster_merge_fail; }
      set { _event_user_cluster_merge_fail = value; OnPropertyChanged("event_user_cluster_merge_fail"); }
    }

    /// <summary>
    /// Tag 1656; the plate channel payload, distinct from the watchlist on 1618.
    /// </summary>
    private EventUserLicensePlateChannel _event_user_license_plate_channel;
    [ProtoMember(1656, IsRequired = false, Name=@"event_user_license_plate_channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserLicensePlateChannel event_user_license_plate_channel
    {
      get { return _event_user_license_plate_channel; }
      set { _event_user_license_plate_channel = value; OnPropertyChanged("event_user_license_plate_channel"); }
    }

    /// <summary>
    /// Tag 1657; teach apply and teach restore (1658) are separate members.
    /// </summary>
    private EventUserAnalyticsTeachApply _event_user_analytics_teach_apply;
    [ProtoMember(1657, IsRequired = false, Name=@"event_user_analytics_teach_apply", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserAnalyticsTeachApply event_user_analytics_teach_apply
    {
      get { return _event_user_analytics_teach_apply; }
      set { _event_user_analytics_teach_apply = value; OnPropertyChanged("event_user_analytics_teach_apply"); }
    }

    /// <summary>
    /// Tag 1658; null until assigned.
    /// </summary>
    private EventUserAnalyticsTeachRestore _event_user_analytics_teach_restore;
    [ProtoMember(1658, IsRequired = false, Name=@"event_user_analytics_teach_restore", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserAnalyticsTeachRestore event_user_analytics_teach_restore
    {
      get { return _event_user_analytics_teach_restore; }
      set { _event_user_analytics_teach_restore = value; OnPropertyChanged("event_user_analytics_teach_restore"); }
    }

    /// <summary>
    /// Tag 1659, key 1659*8+2 = 13274.
    /// </summary>
    private EventUserAnalyticsSelfLearningReset _event_user_analytics_self_learning_reset;
    [ProtoMember(1659, IsRequired = false, Name=@"event_user_analytics_self_learning_reset", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserAnalyticsSelfLearningReset event_user_analytics_self_learning_reset
    {
      get { return _event_user_analytics_self_learning_reset; }
      set { _event_user_analytics_self_learning_reset = value; OnPropertyChanged("event_user_analytics_self_learning_reset"); }
    }

    /// <summary>
    /// Tag 1660; change endpoint and modify credentials (1661) are user-side device members,
    /// unrelated to the device range in the 700s.
    /// </summary>
    private EventUserDeviceChangeEndpoint _event_user_device_change_endpoint;
    [ProtoMember(1660, IsRequired = false, Name=@"event_user_device_change_endpoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserDeviceChangeEndpoint event_user_device_change_endpoint
    {
      get { return _event_user_device_change_endpoint; }
      set { _event_user_device_change_endpoint = value; OnPropertyChanged("event_user_device_change_endpoint"); }
    }

    /// <summary>
    /// Tag 1661; whatever it carries is defined by EventUserDeviceModifyCredentials, not by this
    /// class.
    /// </summary>
    private EventUserDeviceModifyCredentials _event_user_device_modify_credentials;
    [ProtoMember(1661, IsRequired = false, Name=@"event_user_device_modify_credentials", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserDeviceModifyCredentials event_user_device_modify_credentials
    {
      get { return _event_user_device_modify_credentials; }
      set { _event_user_device_modify_credentials = value; OnPropertyChanged("event_user_device_modify_credentials"); }
    }

    /// <summary>
    /// Tag 1662; the user-side test message, separate from the system-side one on 1319.
    /// </summary>
    private EventUserCentralStationTestMessage _event_user_central_station_test_message;
    [ProtoMember(1662, IsRequired = false, Name=@"event_user_central_station_test_message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserCentralStationTestMessage event_user_central_station_test_message
    {
      get { return _event_user_central_station_test_message; }
      set { _event_user_central_station_test_message = value; OnPropertyChanged("event_user_central_station_test_message"); }
    }

    /// <summary>
    /// Tag 1663; login failure is separate from login (1600) and rank restricted login (1687).
    /// </summary>
    private EventUserLoginFailure _event_user_login_failure;
    [ProtoMember(1663, IsRequired = false, Name=@"event_user_login_failure", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserLoginFailure event_user_login_failure
    {
      get { return _event_user_login_failure; }
      set { _event_user_login_failure = value; OnPropertyChanged("event_user_login_failure"); }
    }

    /// <summary>
    /// Tag 1664; live and recorded (1665) video access members are independent.
    /// </summary>
    private EventUserAccessVideoLive _event_user_access_video_live;
    [ProtoMember(1664, IsRequired = false, Name=@"event_user_access_video_live", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserAccessVideoLive event_user_access_video_live
    {
      get { return _event_user_access_video_live; }
      set { _event_user_access_video_live = value; OnPropertyChanged("event_user_access_video_live"); }
    }

    /// <summary>
    /// Tag 1665, key 1665*8+2 = 13322.
    /// </summary>
    private EventUserAccessVideoRecorded _event_user_access_video_recorded;
    [ProtoMember(1665, IsRequired = false, Name=@"event_user_access_video_recorded", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserAccessVideoRecorded event_user_access_video_recorded
    {
      get { return _event_user_access_video_recorded; }
      set { _event_user_access_video_recorded = value; OnPropertyChanged("event_user_access_video_recorded"); }
    }

    /// <summary>
    /// Tag 1666; a secondary login payload, apart from the plain login on 1600.
    /// </summary>
    private EventUserLoginSecondary _event_user_login_secondary;
    [ProtoMember(1666, IsRequired = false, Name=@"event_user_login_secondary", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserLoginSecondary event_user_login_secondary
    {
      get { return _event_user_login_secondary; }
      set { _event_user_login_secondary = value; OnPropertyChanged("event_user_login_secondary"); }
    }

    /// <summary>
    /// Tag 1667; the user door grant, distinct from the access control door_access_granted member
    /// on 2001.
    /// </summary>
    private EventUserDoorGrant _event_user_door_grant;
    [ProtoMember(1667, IsRequired = false, Name=@"event_user_door_grant", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserDoorGrant event_user_door_grant
    {
      get { return _event_user_door_grant; }
      set { _event_user_door_grant = value; OnPropertyChanged("event_user_door_grant"); }
    }

    /// <summary>
    /// Tag 1668; unusual motion learning reset, a different type from unusual activity learning
    /// reset on 1685.
    /// </summary>
    private EventUserUnusualMotionLearningReset _event_user_unusual_motion_learning_reset;
    [ProtoMember(1668, IsRequired = false, Name=@"event_user_unusual_motion_learning_reset", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserUnusualMotionLearningReset event_user_unusual_motion_learning_reset
    {
      get { return _event_user_unusual_motion_learning_reset; }
      set { _event_user_unusual_motion_learning_reset = value; OnPropertyChanged("event_user_unusual_motion_learning_reset"); }
    }

    /// <summary>
    /// Tag 1669; claim called and unclaim called (1670) are separate members.
    /// </summary>
    private EventUserCloudClaimCalled _event_user_cloud_claim_called;
    [ProtoMember(1669, IsRequired = false, Name=@"event_user_cloud_claim_called", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserCloudClaimCalled event_user_cloud_claim_called
    {
      get { return _event_user_cloud_claim_called; }
      set { _event_user_cloud_claim_called = value; OnPropertyChanged("event_user_cloud_claim_called"); }
    }

    /// <summary>
    /// Tag 1670; null when absent.
    /// </summary>
    private EventUserCloudUnclaimCalled _event_user_cloud_unclaim_called;
    [ProtoMember(1670, IsRequired = false, Name=@"event_user_cloud_unclaim_called", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserCloudUnclaimCalled event_user_cloud_unclaim_called
    {
      get { return _event_user_cloud_unclaim_called; }
      set { _event_user_cloud_unclaim_called = value; OnPropertyChanged("event_user_cloud_unclaim_called"); }
    }

    /// <summary>
    /// Tag 1671, key 1671*8+2 = 13370.
    /// </summary>
    private EventUserMetadataRetentionChanged _event_user_metadata_retention_changed;
    [ProtoMember(1671, IsRequired = false, Name=@"event_user_metadata_retention_changed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserMetadataRetentionChanged event_user_metadata_retention_changed
    {
      get { return _event_user_metadata_retention_changed; }
      set { _event_user_metadata_retention_changed = value; OnPropertyChanged("event_user_metadata_retention_changed"); }
    }

    /// <summary>
    /// Tag 1672; anonymous claim called, with its status update member on 1673.
    /// </summary>
    private EventUserCloudAnonymousClaimCalled _event_user_cloud_anonymous_claim_called;
    [ProtoMember(1672, IsRequired = false, Name=@"event_user_cloud_anonymous_claim_called", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserCloudAnonymousClaimCalled event_user_cloud_anonymous_claim_called
    {
      get { return _event_user_cloud_anonymous_claim_called; }
      set { _event_user_cloud_anonymous_claim_called = value; OnPropertyChanged("event_user_cloud_anonymous_claim_called"); }
    }

    /// <summary>
    /// Tag 1673; the setter's PropertyChanged string repeats the full property name, so both must
    /// change together on a rename.
    /// </summary>
    private EventUserCloudAnonymousClaimStatusUpdateCalled _event_user_cloud_anonymous_claim_status_update_called;
    [ProtoMember(1673, IsRequired = false, Name=@"event_user_cloud_anonymous_claim_status_update_called", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserCloudAnonymousClaimStatusUpdateCalled event_user_cloud_anonymous_claim_status_update_called
    {
      get { return _event_user_cloud_anonymous_claim_status_update_called; }
      set { _event_user_cloud_anonymous_claim_status_update_called = value; OnPropertyChanged("event_user_cloud_anonymous_claim_status_update_called"); }
    }

    /// <summary>
    /// Tag 1674; a single access info payload.
    /// </summary>
    private EventUserUserAccessInfo _event_user_user_access_info;
    [ProtoMember(1674, IsRequired = false, Name=@"event_user_user_access_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserUserAccessInfo event_user_user_access_info
    {
      get { return _event_user_user_access_info; }
      set { _event_user_user_access_info = value; OnPropertyChanged("event_user_user_access_info"); }
    }

    /// <summary>
    /// Tag 1675; user license modify, unrelated to the app license expiry member on 103.
    /// </summary>
    private EventUserLicenseModify _event_user_license_modify;
    [ProtoMember(1675, IsRequired = false, Name=@"event_user_license_modify", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserLicenseModify event_user_license_modify
    {
      get { return _event_user_license_modify; }
      set { _event_user_license_modify = value; OnPropertyChanged("event_user_license_modify"); }
    }

    /// <summary>
    /// Tag 1676, key 1676*8+2 = 13410.
    /// </summary>
    private EventUserSiteUpgrade _event_user_site_upgrade;
    [ProtoMember(1676, IsRequired = false, Name=@"event_user_site_upgrade", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserSiteUpgrade event_user_site_upgrade
    {
      get { return _event_user_site_upgrade; }
      set { _event_user_site_upgrade = value; OnPropertyChanged("event_user_site_upgrade"); }
    }

    /// <summary>
    /// Tag 1677; cluster detach success and fail (1678), with extended variants on 1681 and 1682.
    /// </summary>
    private EventUserClusterDetachSuccess _event_user_cluster_detach_success;
    [ProtoMember(1677, IsRequired = false, Name=@"event_user_cluster_detach_success", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserClusterDetachSuccess event_user_cluster_detach_success
    {
      get { return _event_user_cluster_detach_success; }
      set { _event_user_cluster_detach_success = value; OnPropertyChanged("event_user_cluster_detach_success"); }
    }

    /// <summary>
    /// Tag 1678; setting it leaves detach success as it was.
    /// </summary>
    private EventUserClusterDetachFail _event_user_cluster_detach_fail;
    [ProtoMember(1678, IsRequired = false, Name=@"event_user_cluster_detach_fail", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserClusterDetachFail event_user_cluster_detach_fail
    {
      get { return _event_user_cluster_detach_fail; }
      set { _event_user_cluster_detach_fail = value; OnPropertyChanged("event_user_cluster_detach_fail"); }
    }

    /// <summary>
    /// Tag 1679; extended merge success, a different type from the plain merge success on 1654.
    /// </summary>
    private EventUserClusterExtendedMergeSuccess _event_user_cluster_extended_merge_success;
    [ProtoMember(1679, IsRequired = false, Name=@"event_user_cluster_extended_merge_success", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserClusterExtendedMergeSuccess event_user_cluster_extended_merge_success
    {
      get { return _event_user_cluster_extended_merge_success; }
      set { _event_user_cluster_extended_merge_success = value; OnPropertyChanged("event_user_cluster_extended_merge_success"); }
    }

    /// <summary>
    /// Tag 1680; null until assigned or read.
    /// </summary>
    private EventUserClusterExtendedMergeFail _event_user_cluster_extended_merge_fail;
    [ProtoMember(1680, IsRequired = false, Name=@"event_user_cluster_extended_merge_fail", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserClusterExtendedMergeFail event_user_cluster_extended_merge_fail
    {
      get { return _event_user_cluster_extended_merge_fail; }
      set { _event_user_cluster_extended_merge_fail = value; OnPropertyChanged("event_user_cluster_extended_merge_fail"); }
    }

    /// <summary>
    /// Tag 1681; extended detach success and fail (1682) close the cluster members.
    /// </summary>
    private EventUserClusterExtendedDetachSuccess _event_user_cluster_extended_detach_success;
    [ProtoMember(1681, IsRequired = false, Name=@"event_user_cluster_extended_detach_success", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserClusterExtendedDetachSuccess event_user_cluster_extended_detach_success
    {
      get { return _event_user_cluster_extended_detach_success; }
      set { _event_user_cluster_extended_detach_success = value; OnPropertyChanged("event_user_cluster_extended_detach_success"); }
    }

    /// <summary>
    /// Tag 1682, key 1682*8+2 = 13458.
    /// </summary>
    private EventUserClusterExtendedDetachFail _event_user_cluster_extended_detach_fail;
    [ProtoMember(1682, IsRequired = false, Name=@"event_user_cluster_extended_detach_fail", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserClusterExtendedDetachFail event_user_cluster_extended_detach_fail
    {
      get { return _event_user_cluster_extended_detach_fail; }
      set { _event_user_cluster_extended_detach_fail = value; OnPropertyChanged("event_user_cluster_extended_detach_fail"); }
    }

    /// <summary>
    /// Tag 1683; a single identity watchlist edit payload.
    /// </summary>
    private EventUserEditIdentityWatchlist _event_user_edit_identity_watchlist;
    [ProtoMember(1683, IsRequired = false, Name=@"event_user_edit_identity_watchlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserEditIdentityWatchlist event_user_edit_identity_watchlist
    {
      get { return _event_user_edit_identity_watchlist; }
      set { _event_user_edit_identity_watchlist = value; OnPropertyChanged("event_user_edit_identity_watchlist"); }
    }

    /// <summary>
    /// Tag 1684; the C# type spells EO in capitals while the property and wire name use eo.
    /// </summary>
    private EventUserEOPerformed _event_user_eo_performed;
    [ProtoMember(1684, IsRequired = false, Name=@"event_user_eo_performed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserEOPerformed event_user_eo_performed
    {
      get { return _event_user_eo_performed; }
      set { _event_user_eo_performed = value; OnPropertyChanged("event_user_eo_performed"); }
    }

    /// <summary>
    /// Tag 1685; distinct from the unusual motion learning reset on 1668.
    /// </summary>
    private EventUserUnusualActivityLearningReset _event_user_unusual_activity_learning_reset;
    [ProtoMember(1685, IsRequired = false, Name=@"event_user_unusual_activity_learning_reset", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserUnusualActivityLearningReset event_user_unusual_activity_learning_reset
    {
      get { return _event_user_unusual_activity_learning_reset; }
      set { _event_user_unusual_activity_learning_reset = value; OnPropertyChanged("event_user_unusual_activity_learning_reset"); }
    }

    /// <summary>
    /// Tag 1686; a single search payload.
    /// </summary>
    private EventUserSearchAppearance _event_user_search_appearance;
    [ProtoMember(1686, IsRequired = false, Name=@"event_user_search_appearance", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserSearchAppearance event_user_search_appearance
    {
      get { return _event_user_search_appearance; }
      set { _event_user_search_appearance = value; OnPropertyChanged("event_user_search_appearance"); }
    }

    /// <summary>
    /// Tag 1687; separate from login (1600), login failure (1663) and secondary login (1666).
    /// </summary>
    private EventUserRankRestrictedLogin _event_user_rank_restricted_login;
    [ProtoMember(1687, IsRequired = false, Name=@"event_user_rank_restricted_login", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserRankRestrictedLogin event_user_rank_restricted_login
    {
      get { return _event_user_rank_restricted_login; }
      set { _event_user_rank_restricted_login = value; OnPropertyChanged("event_user_rank_restricted_login"); }
    }

    /// <summary>
    /// Tag 1688 closes the user range with key 1688*8+2 = 13506; alarm members begin at 1900.
    /// </summary>
    private EventUserMapDeviceAction _event_user_map_device_action;
    [ProtoMember(1688, IsRequired = false, Name=@"event_user_map_device_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventUserMapDeviceAction event_user_map_device_action
    {
      get { return _event_user_map_device_action; }
      set { _event_user_map_device_action = value; OnPropertyChanged("event_user_map_device_action"); }
    }

    /// <summary>
    /// Alarm members occupy tags 1900 to 1906 without gaps; tag 1900's key is 1900*8+2 = 15202.
    /// </summary>
    private EventAlarmAcknowledged _event_alarm_acknowledged;
    [ProtoMember(1900, IsRequired = false, Name=@"event_alarm_acknowledged", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventAlarmAcknowledged event_alarm_acknowledged
    {
      get { return _event_alarm_acknowledged; }
      set { _event_alarm_acknowledged = value; OnPropertyChanged("event_alarm_acknowledged"); }
    }

    /// <summary>
    /// Tag 1901; triggered and acknowledged (1900) are separate references on one event.
    /// </summary>
    private EventAlarmTriggered _event_alarm_triggered;
    [ProtoMember(1901, IsRequired = false, Name=@"event_alarm_triggered", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventAlarmTriggered event_alarm_triggered
    {
      get { return _event_alarm_triggered; }
      set { _event_alarm_triggered = value; OnPropertyChanged("event_alarm_triggered"); }
    }

    /// <summary>
    /// Tag 1902; assigned and unassigned (1903) pair by name.
    /// </summary>
    private EventAlarmAssigned _event_alarm_assigned;
    [ProtoMember(1902, IsRequired = false, Name=@"event_alarm_assigned", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventAlarmAssigned event_alarm_assigned
    {
      get { return _event_alarm_assigned; }
      set { _event_alarm_assigned = value; OnPropertyChanged("event_alarm_assigned"); }
    }

    /// <summary>
    /// Tag 1903; null when absent.
    /// </summary>
    private EventAlarmUnassigned _event_alarm_unassigned;
    [ProtoMember(1903, IsRequired = false, Name=@"event_alarm_unassigned", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventAlarmUnassigned event_alarm_unassigned
    {
      get { return _event_alarm_unassigned; }
      set { _event_alarm_unassigned = value; OnPropertyChanged("event_alarm_unassigned"); }
    }

    /// <summary>
    /// Tag 1904; a single purge payload.
    /// </summary>
    private EventAlarmPurged _event_alarm_purged;
    [ProtoMember(1904, IsRequired = false, Name=@"event_alarm_purged", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventAlarmPurged event_alarm_purged
    {
      get { return _event_alarm_purged; }
      set { _event_alarm_purged = value; OnPropertyChanged("event_alarm_purged"); }
    }

    /// <summary>
    /// Tag 1905; alarm record start and end (1906) are independent of the device recording members
    /// on 715 and 716.
    /// </summary>
    private EventAlarmRecordStart _event_alarm_record_start;
    [ProtoMember(1905, IsRequired = false, Name=@"event_alarm_record_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventAlarmRecordStart event_alarm_record_start
    {
      get { return _event_alarm_record_start; }
      set { _event_alarm_record_start = value; OnPropertyChanged("event_alarm_record_start"); }
    }

    /// <summary>
    /// Tag 1906, key 1906*8+2 = 15250.
    /// </summary>
    private EventAlarmRecordEnd _event_alarm_record_end;
    [ProtoMember(1906, IsRequired = false, Name=@"event_alarm_record_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventAlarmRecordEnd event_alarm_record_end
    {
      get { return _event_alarm_record_end; }
      set { _event_alarm_record_end = value; OnPropertyChanged("event_alarm_record_end"); }
    }

    /// <summary>
    /// Access control members fill tags 2000 to 2020 without gaps; 2000's key is 16002, still two
    /// bytes because it is below 16384.
    /// </summary>
    private EventAccessControlDoorAccessDenied _event_access_control_door_access_denied;
    [ProtoMember(2000, IsRequired = false, Name=@"event_access_control_door_access_denied", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventAccessControlDoorAccessDenied event_access_control_door_access_denied
    {
      get { return _event_access_control_door_access_denied; }
      set { _event_access_control_door_access_denied = value; OnPropertyChanged("event_access_control_door_access_denied"); }
    }

    /// <summary>
    /// Tag 2001; granted and denied (2000) are separate types, each null unless set.
    /// </summary>
    private EventAccessControlDoorAccessGranted _event_access_control_door_access_granted;
    [ProtoMember(2001, IsRequired = false, Name=@"event_access_control_door_access_granted", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventAccessControlDoorAccessGranted event_access_control_door_access_granted
    {
      get { return _event_access_control_door_access_granted; }
      set { _event_access_control_door_access_granted = value; OnPropertyChanged("event_access_control_door_access_granted"); }
    }

    /// <summary>
    /// Tag 2002; door forced, with its return to normal on 2010.
    /// </summary>
    private EventAccessControlDoorForced _event_access_control_door_forced;
    [ProtoMember(2002, IsRequired = false, Name=@"event_access_control_door_forced", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventAccessControlDoorForced event_access_control_door_forced
    {
      get { return _event_access_control_door_forced; }
      set { _event_access_control_door_forced = value; OnPropertyChanged("event_access_control_door_forced"); }
    }

    /// <summary>
    /// Tag 2003; a single payload.
    /// </summary>
    private EventAccessControlDuress _event_access_control_duress;
    [ProtoMember(2003, IsRequired = false, Name=@"event_access_control_duress", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventAccessControlDuress event_access_control_duress
    {
      get { return _event_access_control_duress; }
      set { _event_access_control_duress = value; OnPropertyChanged("event_access_control_duress"); }
    }

    /// <summary>
    /// Tag 2004; rex is used as it stands in both the property and the type.
    /// </summary>
    private EventAccessControlRex _event_access_control_rex;
    [ProtoMember(2004, IsRequired = false, Name=@"event_access_control_rex", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventAccessControlRex event_access_control_rex
    {
      get { return _event_access_control_rex; }
      set { _event_access_control_rex = value; OnPropertyChanged("event_access_control_rex"); }
    }

    /// <summary>
    /// Tag 2005; door held open, with its normal counterpart on 2011.
    /// </summary>
    private EventAccessControlDoorHeldOpen _event_access_control_door_held_open;
    [ProtoMember(2005, IsRequired = false, Name=@"event_access_control_door_held_open", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventAccessControlDoorHeldOpen event_access_control_door_held_open
    {
      get { return _event_access_control_door_held_open; }
      set { _event_access_control_door_held_open = value; OnPropertyChanged("event_access_control_door_held_open"); }
    }

    /// <summary>
    /// Tag 2006; door opened and closed (2007) pair by name.
    /// </summary>
    private EventAccessControlDoorOpened _event_access_control_door_opened;
    [ProtoMember(2006, IsRequired = false, Name=@"event_access_control_door_opened", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventAccessControlDoorOpened event_access_control_door_opened
    {
      get { return _event_access_control_door_opened; }
      set { _event_access_control_door_opened = value; OnPropertyChanged("event_access_control_door_opened"); }
    }

    /// <summary>
    /// Tag 2007, key 2007*8+2 = 16058.
    /// </summary>
    private EventAccessControlDoorClosed _event_access_control_door_closed;
    [ProtoMember(2007, IsRequired = false, Name=@"event_access_control_door_closed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventAccessControlDoorClosed event_access_control_door_closed
    {
      get { return _event_access_control_door_closed; }
      set { _event_access_control_door_closed = value; OnPropertyChanged("event_access_control_door_closed"); }
    }

    /// <summary>
    /// Tag 2008; access control connected and disconnected (2009) are separate from the device
    /// connected members on 700 and 702.
    /// </summary>
    private EventAccessControlConnected _event_access_control_connected;
    [ProtoMember(2008, IsRequired = false, Name=@"event_access_control_connected", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventAccessControlConnected event_access_control_connected
    {
      get { return _event_access_control_connected; }
      set { _event_access_control_connected = value; OnPropertyChanged("event_access_control_connected"); }
    }

    /// <summary>
    /// Tag 2009; null when absent.
    /// </summary>
    private EventAccessControlDisconnected _event_access_control_disconnected;
    [ProtoMember(2009, IsRequired = false, Name=@"event_access_control_disconnected", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventAccessControlDisconnected event_access_control_disconnected
    {
      get { return _event_access_control_disconnected; }
      set { _event_access_control_disconnected = value; OnPropertyChanged("event_access_control_disconnected"); }
    }

    /// <summary>
    /// Tag 2010; the normal member for door forced on 2002.
    /// </summary>
    private EventAccessControlDoorForcedNormal _event_access_control_door_forced_normal;
    [ProtoMember(2010, IsRequired = false, Name=@"event_access_control_door_forced_normal", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventAccessControlDoorForcedNormal event_access_control_door_forced_normal
    {
      get { return _event_access_control_door_forced_normal; }
      set { _event_access_control_door_forced_normal = value; OnPropertyChanged("event_access_control_door_forced_normal"); }
    }

    /// <summary>
    /// Tag 2011; the normal member for door held open on 2005.
    /// </summary>
    private EventAccessControlDoorHeldOpenNormal _event_access_control_door_held_open_normal;
    [ProtoMember(2011, IsRequired = false, Name=@"event_access_control_door_held_open_normal", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventAccessControlDoorHeldOpenNormal event_access_control_door_held_open_normal
    {
      get { return _event_access_control_door_held_open_normal; }
      set { _event_access_control_door_held_open_normal = value; OnPropertyChanged("event_access_control_door_held_open_normal"); }
    }

    /// <summary>
    /// Tag 2012; cert validation failed and new cert trusted (2013) are separate types.
    /// </summary>
    private EventAccessControlCertValidationFailed _event_access_control_cert_validation_failed;
    [ProtoMember(2012, IsRequired = false, Name=@"event_access_control_cert_validation_failed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventAccessControlCertValidationFailed event_access_control_cert_validation_failed
    {
      get { return _event_access_control_cert_validation_failed; }
      set { _event_access_control_cert_validation_failed = value; OnPropertyChanged("event_access_control_cert_validation_failed"); }
    }

    /// <summary>
    /// Tag 2013; assigning it does not clear the validation failure on 2012.
    /// </summary>
    private EventAccessControlNewCertTrusted _event_access_control_new_cert_trusted;
    [ProtoMember(2013, IsRequired = false, Name=@"event_access_control_new_cert_trusted", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventAccessControlNewCertTrusted event_access_control_new_cert_trusted
    {
      get { return _event_access_control_new_cert_trusted; }
      set { _event_access_control_new_cert_trusted = value; OnPropertyChanged("event_access_control_new_cert_trusted"); }
    }

    /// <summary>
    /// Tag 2014; event service offline and restored (2015) pair by name.
    /// </summary>
    private EventAccessControlEventServiceOffline _event_access_control_event_service_offline;
    [ProtoMember(2014, IsRequired = false, Name=@"event_access_control_event_service_offline", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventAccessControlEventServiceOffline event_access_control_event_service_offline
    {
      get { return _event_access_control_event_service_offline; }
      set { _event_access_control_event_service_offline = value; OnPropertyChanged("event_access_control_event_service_offline"); }
    }

    /// <summary>
    /// Tag 2015, key 2015*8+2 = 16122.
    /// </summary>
    private EventAccessControlEventServiceRestored _event_access_control_event_service_restored;
    [ProtoMember(2015, IsRequired = false, Name=@"event_access_control_event_service_restored", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventAccessControlEventServiceRestored event_access_control_event_service_restored
    {
      get { return _event_access_control_event_service_restored; }
      set { _event_access_control_event_service_restored = value; OnPropertyChanged("event_access_control_event_service_restored"); }
    }

    /// <summary>
    /// Tag 2016; input activated and deactivated (2017) are independent members.
    /// </summary>
    private EventAccessControlInputActivated _event_access_control_input_activated;
    [ProtoMember(2016, IsRequired = false, Name=@"event_access_control_input_activated", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventAccessControlInputActivated event_access_control_input_activated
    {
      get { return _event_access_control_input_activated; }
      set { _event_access_control_input_activated = value; OnPropertyChanged("event_access_control_input_activated"); }
    }

    /// <summary>
    /// Tag 2017; unrelated to the device digital input members on 703 and 704.
    /// </summary>
    private EventAccessControlInputDeactivated _event_access_control_input_deactivated;
    [ProtoMember(2017, IsRequired = false, Name=@"event_access_control_input_deactivated", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventAccessControlInputDeactivated event_access_control_input_deactivated
    {
      get { return _event_access_control_input_deactivated; }
      set { _event_access_control_input_deactivated = value; OnPropertyChanged("event_access_control_input_deactivated"); }
    }

    /// <summary>
    /// Tag 2018; input in error and not in error (2019) are separate types.
    /// </summary>
    private EventAccessControlInputInError _event_access_control_input_in_error;
    [ProtoMember(2018, IsRequired = false, Name=@"event_access_control_input_in_error", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventAccessControlInputInError event_access_control_input_in_error
    {
      get { return _event_access_control_input_in_error; }
      set { _event_access_control_input_in_error = value; OnPropertyChanged("event_access_control_input_in_error"); }
    }

    /// <summary>
    /// Tag 2019; null when absent.
    /// </summary>
    private EventAccessControlInputNotInError _event_access_control_input_not_in_error;
    [ProtoMember(2019, IsRequired = false, Name=@"event_access_control_input_not_in_error", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventAccessControlInputNotInError event_access_control_input_not_in_error
    {
      get { return _event_access_control_input_not_in_error; }
      set { _event_access_control_input_not_in_error = value; OnPropertyChanged("event_access_control_input_not_in_error"); }
    }

    /// <summary>
    /// Tag 2020 is the highest declared tag; its key 16162 is the largest in the class and still
    /// fits in two bytes.
    /// </summary>
    private EventAccessControlUnsupportedFeature _event_access_control_unsupported_feature;
    [ProtoMember(2020, IsRequired = false, Name=@"event_access_control_unsupported_feature", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventAccessControlUnsupportedFeature event_access_control_unsupported_feature
    {
      get { return _event_access_control_unsupported_feature; }
      set { _event_access_control_unsupported_feature = value; OnPropertyChanged("event_access_control_unsupported_feature"); }
    }

    /// <summary>
    /// Raised by each property setter; the Specified setters and Reset methods write backing fields
    /// directly and never raise it.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Protected and virtual, so a subclass can override it to filter or forward notifications; the
    /// argument is the property name string passed by the setter.
    /// </summary>
    protected virtual void OnPropertyChanged(String propertyName)
    {
      // With no subscribers the event field is null and the method returns without allocating
      // event arguments.
      if (PropertyChanged != null)
      {
        // Handlers run synchronously before the setter returns, and the value is already stored,
        // so reading the property inside a handler gives the new value.
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }

    /// <summary>
    /// Holds fields read from the wire whose tags this class does not declare, such as 402 or 1620,
    /// so protobuf-net can write them back out; it stays null until first needed.
    /// </summary>
    private IExtension extensionObject;

    /// <summary>
    /// Explicit interface implementation, reachable only through IExtensible;
    /// Extensible.GetExtensionObject creates the store in extensionObject when createIfMissing is
    /// true and it is still null, and otherwise returns what is there.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }
}
