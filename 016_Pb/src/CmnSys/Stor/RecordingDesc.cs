/*
 * Describes a recording as a protobuf-net message made of optional scalars, three repeated
 * sub-message lists and a nested FileInfoTier type. Each optional scalar keeps a nullable backing
 * field, so "never set" and "set to zero" can be told apart. The getter hides that gap by
 * returning a default, while the matching Specified, ShouldSerialize and Reset members expose it
 * and decide whether the field is written. Setters raise PropertyChanged, and fields the class
 * does not declare are kept in extensionObject so that a read-then-write keeps them.
 */
#pragma warning disable CS1591, CS0612, CS3021

namespace Pb.CmnSys.Stor
{

  /// <summary>
  /// The contract name is given explicitly, so renaming the C# class does not change the message
  /// name that protobuf-net uses.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RecordingDesc")]
  public class RecordingDesc : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Null in any of these nullable fields means the field is absent, and an absent field is not
    /// written on serialization.
    /// </summary>
    private ulong? _recording_id;
    private string _device_id;
    private ulong? _start_time;
    private ulong? _end_time;
    private ulong? _create_time;
    private ulong? _modify_time;
    private RecordState? _record_state;
    private ProtectState? _protect_state;
    /// <summary>
    /// Reference-typed, so null alone marks it absent, and it has no Specified flag.
    /// </summary>
    private DataFileRef _header_file_ref;
    private ulong? _header_file_offset;
    private uint? _header_size;
    private uint? _upper_tier_id;
    private bool? _continuation;
    private bool? _reference;
    private bool? _priority;
    private long? _protection_time;
    private ulong? _largest_event_id;

    /// <summary>
    /// TwosComplement on a ulong gives a plain varint, so 300 takes two bytes and small ids take
    /// one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"recording_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong recording_id
    {
      // Returns 0 when absent, so read recording_idSpecified to tell an unset id from an id of 0.
      get => _recording_id ?? default(ulong);
      // Marks the field present even when the value is 0, and raises PropertyChanged even when the
      // value has not changed.
      set { _recording_id = value; OnPropertyChanged("recording_id"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool recording_idSpecified
    {
      get => _recording_id != null;
      // Acts only when the requested state differs from the current one. Setting true on an unset
      // field stores the getter's default, for example 0, so a 0 is then written; setting false
      // nulls the field. Neither path raises PropertyChanged.
      set { if (value == (_recording_id == null)) _recording_id = value ? this.recording_id : default(ulong?); }
    }
    /// <summary>
    /// protobuf-net calls ShouldSerializeX to decide whether to write field X, so an absent field
    /// is skipped even though its getter returns a value.
    /// </summary>
    private bool ShouldSerializerecording_id() => recording_idSpecified;
    /// <summary>
    /// Clears the field back to absent by way of the Specified setter, so no PropertyChanged is
    /// raised.
    /// </summary>
    private void Resetrecording_id() => recording_idSpecified = false;

    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string device_id
    {
      // Returns an empty string when absent, so callers never get null from this getter.
      get => _device_id ?? "";
      // Assigning null is allowed and makes the field absent again, since device_idSpecified
      // checks the backing field.
      set { _device_id = value; OnPropertyChanged("device_id"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool device_idSpecified
    {
      get => _device_id != null;
      set { if (value == (_device_id == null)) _device_id = value ? this.device_id : default(string); }
    }
    private bool ShouldSerializedevice_id() => device_idSpecified;
    private void Resetdevice_id() => device_idSpecified = false;

    /// <summary>
    /// FixedSize on a ulong writes a fixed64, which is always eight bytes whatever the value. The
    /// other time fields declared with FixedSize use the same layout.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "start_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong start_time
    {
      get => _start_time ?? default(ulong);
      set { _start_time = value; OnPropertyChanged("start_time"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool start_timeSpecified
    {
      get => _start_time != null;
      set { if (value == (_start_time == null)) _start_time = value ? this.start_time : default(ulong?); }
    }
    private bool ShouldSerializestart_time() => start_timeSpecified;
    private void Resetstart_time() => start_timeSpecified = false;

    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "end_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong end_time
    {
      get => _end_time ?? default(ulong);
      set { _end_time = value; OnPropertyChanged("end_time"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool end_timeSpecified
    {
      get => _end_time != null;
      set { if (value == (_end_time == null)) _end_time = value ? this.end_time : default(ulong?); }
    }
    private bool ShouldSerializeend_time() => end_timeSpecified;
    private void Resetend_time() => end_timeSpecified = false;

    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "create_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong create_time
    {
      get => _create_time ?? default(ulong);
      set { _create_time = value; OnPropertyChanged("create_time"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool create_timeSpecified
    {
      get => _create_time != null;
      set { if (value == (_create_time == null)) _create_time = value ? this.create_time : default(ulong?); }
    }
    private bool ShouldSerializecreate_time() => create_timeSpecified;
    private void Resetcreate_time() => create_timeSpecified = false;

    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = "modify_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong modify_time
    {
      get => _modify_time ?? default(ulong);
      set { _modify_time = value; OnPropertyChanged("modify_time"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool modify_timeSpecified
    {
      get => _modify_time != null;
      set { if (value == (_modify_time == null)) _modify_time = value ? this.modify_time : default(ulong?); }
    }
    private bool ShouldSerializemodify_time() => modify_timeSpecified;
    private void Resetmodify_time() => modify_timeSpecified = false;

    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = "record_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public RecordState record_state
    {
      // An unset state reads as RECORD_STATE_INIT but is not written, because
      // record_stateSpecified stays false until a value is assigned.
      get => _record_state ?? RecordState.RECORD_STATE_INIT;
      set { _record_state = value; OnPropertyChanged("record_state"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool record_stateSpecified
    {
      get => _record_state != null;
      set { if (value == (_record_state == null)) _record_state = value ? this.record_state : default(RecordState?); }
    }
    private bool ShouldSerializerecord_state() => record_stateSpecified;
    private void Resetrecord_state() => record_stateSpecified = false;

    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = "protect_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ProtectState protect_state
    {
      // In the same way, an unset protect_state reads as PROTECT_STATE_NONE without being marked
      // present.
      get => _protect_state ?? ProtectState.PROTECT_STATE_NONE;
      set { _protect_state = value; OnPropertyChanged("protect_state"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool protect_stateSpecified
    {
      get => _protect_state != null;
      set { if (value == (_protect_state == null)) _protect_state = value ? this.protect_state : default(ProtectState?); }
    }
    private bool ShouldSerializeprotect_state() => protect_stateSpecified;
    private void Resetprotect_state() => protect_stateSpecified = false;

    /// <summary>
    /// The list is readonly and never replaced, so deserialization adds entries to whatever it
    /// already holds. Clear it first when reusing an instance.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TrackDesc> _tracks = new global::System.Collections.Generic.List<TrackDesc>();
    /// <summary>
    /// Not packed: each TrackDesc goes on the wire as its own length-delimited sub-message under
    /// field 11.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(11, Name=@"tracks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TrackDesc> tracks
    {
      get => _tracks;
    }

    private readonly global::System.Collections.Generic.List<EventDesc> _events = new global::System.Collections.Generic.List<EventDesc>();
    [global::ProtoBuf.ProtoMemberAttribute(12, Name=@"events", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<EventDesc> events
    {
      get => _events;
    }

    /// <summary>
    /// DefaultValue(null) together with the missing Specified flag means a null reference is simply
    /// not written.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name = "header_file_ref", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DataFileRef header_file_ref
    {
      get => _header_file_ref;
      set { _header_file_ref = value; OnPropertyChanged("header_file_ref"); }
    }

    /// <summary>
    /// This offset is sent as a varint, unlike the fixed64 time fields, so its size grows with the
    /// value.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name = "header_file_offset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong header_file_offset
    {
      get => _header_file_offset ?? default(ulong);
      set { _header_file_offset = value; OnPropertyChanged("header_file_offset"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool header_file_offsetSpecified
    {
      get => _header_file_offset != null;
      set { if (value == (_header_file_offset == null)) _header_file_offset = value ? this.header_file_offset : default(ulong?); }
    }
    private bool ShouldSerializeheader_file_offset() => header_file_offsetSpecified;
    private void Resetheader_file_offset() => header_file_offsetSpecified = false;

    [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name = "header_size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint header_size
    {
      get => _header_size ?? default(uint);
      set { _header_size = value; OnPropertyChanged("header_size"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool header_sizeSpecified
    {
      get => _header_size != null;
      set { if (value == (_header_size == null)) _header_size = value ? this.header_size : default(uint?); }
    }
    private bool ShouldSerializeheader_size() => header_sizeSpecified;
    private void Resetheader_size() => header_sizeSpecified = false;

    /// <summary>
    /// file_tiers behaves like tracks and events: it is appended to on read, and each FileInfoTier
    /// is written as a separate sub-message.
    /// </summary>
    private readonly global::System.Collections.Generic.List<FileInfoTier> _file_tiers = new global::System.Collections.Generic.List<FileInfoTier>();
    [global::ProtoBuf.ProtoMemberAttribute(16, Name=@"file_tiers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FileInfoTier> file_tiers
    {
      get => _file_tiers;
    }

    /// <summary>
    /// Returns 0 when absent; check upper_tier_idSpecified before treating 0 as a real tier id.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name = "upper_tier_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint upper_tier_id
    {
      get => _upper_tier_id ?? default(uint);
      set { _upper_tier_id = value; OnPropertyChanged("upper_tier_id"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool upper_tier_idSpecified
    {
      get => _upper_tier_id != null;
      set { if (value == (_upper_tier_id == null)) _upper_tier_id = value ? this.upper_tier_id : default(uint?); }
    }
    private bool ShouldSerializeupper_tier_id() => upper_tier_idSpecified;
    private void Resetupper_tier_id() => upper_tier_idSpecified = false;

    /// <summary>
    /// A bool with the Default format goes on the wire as a varint of 0 or 1, and an unset flag
    /// reads as false but is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name = "continuation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool continuation
    {
      get => _continuation ?? default(bool);
      set { _continuation = value; OnPropertyChanged("continuation"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool continuationSpecified
    {
      get => _continuation != null;
      set { if (value == (_continuation == null)) _continuation = value ? this.continuation : default(bool?); }
    }
    private bool ShouldSerializecontinuation() => continuationSpecified;
    private void Resetcontinuation() => continuationSpecified = false;

    /// <summary>
    /// As with continuation, reference=false set on purpose is written, while an unset reference is
    /// not.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(19, IsRequired = false, Name = "reference", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool reference
    {
      get => _reference ?? default(bool);
      set { _reference = value; OnPropertyChanged("reference"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool referenceSpecified
    {
      get => _reference != null;
      set { if (value == (_reference == null)) _reference = value ? this.reference : default(bool?); }
    }
    private bool ShouldSerializereference() => referenceSpecified;
    private void Resetreference() => referenceSpecified = false;

    /// <summary>
    /// Field number 27 is declared before 25 and 26. Numbers, not the order of declaration,
    /// identify fields on the wire, so moving members around does not change the format.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(27, IsRequired = false, Name = "priority", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool priority
    {
      get => _priority ?? default(bool);
      set { _priority = value; OnPropertyChanged("priority"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool prioritySpecified
    {
      get => _priority != null;
      set { if (value == (_priority == null)) _priority = value ? this.priority : default(bool?); }
    }
    private bool ShouldSerializepriority() => prioritySpecified;
    private void Resetpriority() => prioritySpecified = false;

    /// <summary>
    /// FixedSize on a signed long writes an sfixed64, eight bytes even for negative values, unlike
    /// a plain varint where a negative long always takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(25, IsRequired = false, Name = "protection_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public long protection_time
    {
      get => _protection_time ?? default(long);
      set { _protection_time = value; OnPropertyChanged("protection_time"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool protection_timeSpecified
    {
      get => _protection_time != null;
      set { if (value == (_protection_time == null)) _protection_time = value ? this.protection_time : default(long?); }
    }
    private bool ShouldSerializeprotection_time() => protection_timeSpecified;
    private void Resetprotection_time() => protection_timeSpecified = false;

    /// <summary>
    /// Sent as a varint. The getter gives 0 when absent, so an id of 0 is told apart only through
    /// largest_event_idSpecified.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(26, IsRequired = false, Name = "largest_event_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong largest_event_id
    {
      get => _largest_event_id ?? default(ulong);
      set { _largest_event_id = value; OnPropertyChanged("largest_event_id"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool largest_event_idSpecified
    {
      get => _largest_event_id != null;
      set { if (value == (_largest_event_id == null)) _largest_event_id = value ? this.largest_event_id : default(ulong?); }
    }
    private bool ShouldSerializelargest_event_id() => largest_event_idSpecified;
    private void Resetlargest_event_id() => largest_event_idSpecified = false;

    /// <summary>
    /// Only the scalar property setters raise this event. Changes to the three lists, Specified
    /// toggles and Reset calls do not.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));

    /// <summary>
    /// Created lazily by Extensible.GetExtensionObject when createIfMissing is true. It holds field
    /// numbers this class does not declare, such as 9, 10 or 20 to 24, so they survive a
    /// read-then-write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// Nested message used only as elements of file_tiers, with the same nullable-field and
    /// Specified pattern as the outer class.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FileInfoTier")]
    public class FileInfoTier : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
      private global::ProtoBuf.IExtension extensionObject;
      /// <summary>
      /// Both file references use null for absence and have no Specified flag, like header_file_ref
      /// on the outer class.
      /// </summary>
      private DataFileRef _header_file_ref;
      private DataFileRef _footer_file_ref;
      private ulong? _header_file_offset;
      private ulong? _footer_file_offset;
      private uint? _num_files;

      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "header_file_ref", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public DataFileRef header_file_ref
      {
        get => _header_file_ref;
        set { _header_file_ref = value; OnPropertyChanged("header_file_ref"); }
      }

      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "footer_file_ref", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public DataFileRef footer_file_ref
      {
        get => _footer_file_ref;
        set { _footer_file_ref = value; OnPropertyChanged("footer_file_ref"); }
      }

      /// <summary>
      /// Both offsets are sent as varints and read as 0 when absent; use their Specified flags to
      /// tell a real offset of 0 from a missing one.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "header_file_offset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ulong header_file_offset
      {
        get => _header_file_offset ?? default(ulong);
        set { _header_file_offset = value; OnPropertyChanged("header_file_offset"); }
      }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool header_file_offsetSpecified
      {
        get => _header_file_offset != null;
        set { if (value == (_header_file_offset == null)) _header_file_offset = value ? this.header_file_offset : default(ulong?); }
      }
      private bool ShouldSerializeheader_file_offset() => header_file_offsetSpecified;
      private void Resetheader_file_offset() => header_file_offsetSpecified = false;

      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "footer_file_offset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ulong footer_file_offset
      {
        get => _footer_file_offset ?? default(ulong);
        set { _footer_file_offset = value; OnPropertyChanged("footer_file_offset"); }
      }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool footer_file_offsetSpecified
      {
        get => _footer_file_offset != null;
        set { if (value == (_footer_file_offset == null)) _footer_file_offset = value ? this.footer_file_offset : default(ulong?); }
      }
      private bool ShouldSerializefooter_file_offset() => footer_file_offsetSpecified;
      private void Resetfooter_file_offset() => footer_file_offsetSpecified = false;

      /// <summary>
      /// Returns 0 when absent, so num_filesSpecified is the only way to tell an empty tier from an
      /// unknown count.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "num_files", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint num_files
      {
        get => _num_files ?? default(uint);
        set { _num_files = value; OnPropertyChanged("num_files"); }
      }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool num_filesSpecified
      {
        get => _num_files != null;
        set { if (value == (_num_files == null)) _num_files = value ? this.num_files : default(uint?); }
      }
      private bool ShouldSerializenum_files() => num_filesSpecified;
      private void Resetnum_files() => num_filesSpecified = false;

      /// <summary>
      /// Each tier raises its own event. Changes inside a tier are not passed on to the owning
      /// RecordingDesc, so listeners must subscribe to each element.
      /// </summary>
      public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
      protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));

      /// <summary>
      /// Keeps unknown fields for this tier apart from the outer message's extensionObject.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

}

#pragma warning restore CS1591, CS0612, CS3021
