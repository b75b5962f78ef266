/*
 * Defines protobuf-net message classes for diagnostic data: a container that holds a list of
 * per-object entries plus a threshold and a block size, a tamper state snapshot with timers, and a
 * barcode test record for one video frame. Each optional scalar lives in a nullable backing field,
 * so "never set" and "set to zero" stay distinct. The public property hides this by returning a
 * default, and a companion Specified flag plus the ShouldSerialize and Reset methods expose that
 * presence to protobuf-net and to component tooling. Every property setter raises PropertyChanged.
 * Each class also keeps an extension slot where protobuf-net stores fields it does not recognise,
 * so they survive a read-then-write round trip.
 */
namespace Pb.Metadata.Annex {

  #region Messages

  /// <summary>
  /// Top-level container: field 1 repeats UmetaObjectDiagnostics entries, and fields 2 and 3 are
  /// optional scalars that are written only when present.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UmetaDiagnostics")]
  public class UmetaDiagnostics : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged {
    /// <summary>
    /// Null means field 2 was neither read nor assigned; the public property never exposes the
    /// null.
    /// </summary>
    private float? _occupancy_threshold;
    /// <summary>
    /// The list is created with the object and has a private setter, so it is never replaced from
    /// outside. Callers add to it or clear it, and protobuf-net appends each decoded entry to it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"umeta_objects", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<Pb.Metadata.Annex.UmetaObjectDiagnostics> umeta_objects { get; private set; } = new System.Collections.Generic.List<Pb.Metadata.Annex.UmetaObjectDiagnostics>();
    
    /// <summary>
    /// FixedSize writes the float as a 4-byte fixed32 value whatever its magnitude.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "occupancy_threshold", DataFormat= global::ProtoBuf.DataFormat.FixedSize)]
    public float occupancy_threshold
    {
        // An unset threshold reads as 0, so a 0 here cannot tell absent from explicit zero; check
        // occupancy_thresholdSpecified for that.
        get { return _occupancy_threshold ?? default; }
        // Any assignment, including 0 or the value already held, marks the field present and
        // raises PropertyChanged.
        set { _occupancy_threshold = value; OnPropertyChanged("occupancy_threshold"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool occupancy_thresholdSpecified
    {
        get => _occupancy_threshold != null;
        set
        {
            // The body runs only when the flag actually changes. On a fresh object, setting true
            // stores the getter's 0f, so an explicit 0 is written. Setting true when 2.5 is stored
            // changes nothing. Setting false clears to null. No PropertyChanged is raised here.
            if (value == (_occupancy_threshold == null)) _occupancy_threshold = value ? occupancy_threshold : (float?)null;
        }
    }
    /// <summary>
    /// protobuf-net calls this to decide whether to write field 2, so presence rather than value
    /// controls output.
    /// </summary>
    private bool ShouldSerializeoccupancy_threshold() => occupancy_thresholdSpecified;
    /// <summary>
    /// Returns the field to absent through the flag setter, so later reads give 0 and nothing is
    /// written.
    /// </summary>
    private void Resetoccupancy_threshold() => occupancy_thresholdSpecified = false;

    private uint? _block_size;
    /// <summary>
    /// FixedSize on a uint writes 4 bytes even for small values, where a varint would use 1 byte
    /// for values below 128.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "block_size", DataFormat=global::ProtoBuf.DataFormat.FixedSize)]
    
    public uint block_size
    {
        get { return _block_size ?? default; }
        set { _block_size = value; OnPropertyChanged("block_size"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool block_sizeSpecified
    {
        get => _block_size != null;
        set
        {
            // Same presence rule as the threshold: true on an unset field stores 0u, and false
            // discards any stored size.
            if (value == (_block_size == null)) _block_size = value ? block_size : (uint?)null;
        }
    }
    private bool ShouldSerializeblock_size() => block_sizeSpecified;
    private void Resetblock_size() => block_sizeSpecified = false;
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Virtual so a subclass can add behaviour on every change notification; each property passes
    /// its own protobuf field name.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
        // Reading the event once into a local means the null check and the call see the same
        // delegate, even if a handler unsubscribes in between.
        var handler = PropertyChanged;
        if (handler != null) handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Stays null until protobuf-net needs somewhere to keep unrecognised fields for this message.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Delegates to protobuf-net, which creates the storage on demand when createIfMissing is true
    /// and otherwise returns whatever is already held.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// One entry of UmetaDiagnostics.umeta_objects: an Object reference, velocity statistics and two
  /// block coordinates, each optional on its own.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UmetaObjectDiagnostics")]
  public class UmetaObjectDiagnostics : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged {
    /// <summary>
    /// A reference field needs no Specified flag: null is the absent state.
    /// </summary>
    private global::Pb.Metadata.Annex.Object _object;
    /// <summary>
    /// protobuf-net writes field 1 only when the reference is non-null; DefaultValue(null) tells
    /// component tooling that null is the default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"object", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Metadata.Annex.Object @object
    {
      get { return _object; }
      // Assigning null raises PropertyChanged too and drops the value from output.
      set { _object = value; OnPropertyChanged("object"); }
    }

    private float? _occupancy_mean;
    /// <summary>
    /// Fields 2 to 5 are all fixed32 floats, 4 bytes each when present.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "occupancy_mean", DataFormat= global::ProtoBuf.DataFormat.FixedSize)]
    public float occupancy_mean
    {
        get { return _occupancy_mean ?? default; }
        set { _occupancy_mean = value; OnPropertyChanged("occupancy_mean"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool occupancy_meanSpecified
    {
        get => _occupancy_mean != null;
        set
        {
            // Unlike the property setter, changing presence through this flag raises no
            // PropertyChanged, so bound views keep showing the old occupancy_mean.
            if (value == (_occupancy_mean == null)) _occupancy_mean = value ? occupancy_mean : (float?)null;
        }
    }
    private bool ShouldSerializeoccupancy_mean() => occupancy_meanSpecified;
    private void Resetoccupancy_mean() => occupancy_meanSpecified = false;
    
    private float? _velocity_mean;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "velocity_mean", DataFormat= global::ProtoBuf.DataFormat.FixedSize)]
    public float velocity_mean
    {
        get { return _velocity_mean ?? default; }
        set { _velocity_mean = value; OnPropertyChanged("velocity_mean"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool velocity_meanSpecified
    {
        get => _velocity_mean != null;
        set
        {
            // Clearing velocity_mean this way leaves velocity_std and velocity_count untouched;
            // nothing here ties the statistics together.
            if (value == (_velocity_mean == null)) _velocity_mean = value ? velocity_mean : (float?)null;
        }
    }
    private bool ShouldSerializevelocity_mean() => velocity_meanSpecified;
    private void Resetvelocity_mean() => velocity_meanSpecified = false;
    
    private float? _velocity_smooth;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "velocity_smooth", DataFormat= global::ProtoBuf.DataFormat.FixedSize)]
    public float velocity_smooth
    {
        get { return _velocity_smooth ?? default; }
        set { _velocity_smooth = value; OnPropertyChanged("velocity_smooth"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool velocity_smoothSpecified
    {
        get => _velocity_smooth != null;
        set
        {
            // Setting true on an unset smoothed velocity stores 0f explicitly, which is then
            // serialised as field 4.
            if (value == (_velocity_smooth == null)) _velocity_smooth = value ? velocity_smooth : (float?)null;
        }
    }
    private bool ShouldSerializevelocity_smooth() => velocity_smoothSpecified;
    private void Resetvelocity_smooth() => velocity_smoothSpecified = false;
    
    private float? _velocity_std;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "velocity_std", DataFormat= global::ProtoBuf.DataFormat.FixedSize)]
    public float velocity_std
    {
        get { return _velocity_std ?? default; }
        set { _velocity_std = value; OnPropertyChanged("velocity_std"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool velocity_stdSpecified
    {
        get => _velocity_std != null;
        set
        {
            // Same flag rule: the body only acts when the requested presence differs from the
            // current one.
            if (value == (_velocity_std == null)) _velocity_std = value ? velocity_std : (float?)null;
        }
    }
    private bool ShouldSerializevelocity_std() => velocity_stdSpecified;
    private void Resetvelocity_std() => velocity_stdSpecified = false;
    
    private uint? _velocity_count;
    /// <summary>
    /// FixedSize makes the count occupy 4 bytes on the wire. A count of 3 costs 4 bytes instead of
    /// the 1 byte a varint would use.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "velocity_count", DataFormat= global::ProtoBuf.DataFormat.FixedSize)]
    
    public uint velocity_count
    {
        get { return _velocity_count ?? default; }
        set { _velocity_count = value; OnPropertyChanged("velocity_count"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool velocity_countSpecified
    {
        get => _velocity_count != null;
        set
        {
            if (value == (_velocity_count == null)) _velocity_count = value ? velocity_count : (uint?)null;
        }
    }
    private bool ShouldSerializevelocity_count() => velocity_countSpecified;
    private void Resetvelocity_count() => velocity_countSpecified = false;
    
    private uint? _x_block;
    /// <summary>
    /// x_block and y_block have separate presence, so an entry may carry one coordinate without the
    /// other, and a reader must check both flags.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "x_block", DataFormat= global::ProtoBuf.DataFormat.FixedSize)]
    
    public uint x_block
    {
        get { return _x_block ?? default; }
        set { _x_block = value; OnPropertyChanged("x_block"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool x_blockSpecified
    {
        get => _x_block != null;
        set
        {
            // A true flag on an unset coordinate stores block 0, which is indistinguishable on
            // read from a real block 0.
            if (value == (_x_block == null)) _x_block = value ? x_block : (uint?)null;
        }
    }
    private bool ShouldSerializex_block() => x_blockSpecified;
    private void Resetx_block() => x_blockSpecified = false;
    
    private uint? _y_block;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "y_block", DataFormat= global::ProtoBuf.DataFormat.FixedSize)]
    
    public uint y_block
    {
        get { return _y_block ?? default; }
        set { _y_block = value; OnPropertyChanged("y_block"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool y_blockSpecified
    {
        get => _y_block != null;
        set
        {
            // Mirrors x_blockSpecified for field 8.
            if (value == (_y_block == null)) _y_block = value ? y_block : (uint?)null;
        }
    }
    private bool ShouldSerializey_block() => y_blockSpecified;
    private void Resety_block() => y_blockSpecified = false;

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        var handler = PropertyChanged;
        // Same delegate snapshot as UmetaDiagnostics, so each message raises its own
        // notifications.
        if (handler != null) handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Holds any fields in incoming data that this class does not declare, so re-serialising keeps
    /// them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Snapshot of a tamper state: the current mode, a confidence value and three millisecond
  /// counters, all optional.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TamperDiagnostics")]
  public class TamperDiagnostics : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged {
    
    /// <summary>
    /// Nullable so that an absent mode stays distinguishable from a mode explicitly set to
    /// TAMPER_MODE_UNKNOWN.
    /// </summary>
    private global::Pb.Metadata.Annex.TamperMode? _mode;
    /// <summary>
    /// TwosComplement on an enum writes its numeric value as a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "mode", DataFormat= global::ProtoBuf.DataFormat.TwosComplement)]
    
    public global::Pb.Metadata.Annex.TamperMode mode
    {
        // Unset reads as TAMPER_MODE_UNKNOWN, so check modeSpecified before treating that value as
        // reported.
        get { return _mode ?? global::Pb.Metadata.Annex.TamperMode.TAMPER_MODE_UNKNOWN; }
        set { _mode = value; OnPropertyChanged("mode"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool modeSpecified
    {
        get => _mode != null;
        set
        {
            // Setting true on an unset mode stores TAMPER_MODE_UNKNOWN explicitly, and field 1 is
            // then written.
            if (value == (_mode == null)) _mode = value ? mode : (global::Pb.Metadata.Annex.TamperMode?)null;
        }
    }
    private bool ShouldSerializemode() => modeSpecified;
    private void Resetmode() => modeSpecified = false;

    private uint? _confidence;
    /// <summary>
    /// Written as a varint, so a confidence of 90 takes 1 byte and 200 takes 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "confidence", DataFormat= global::ProtoBuf.DataFormat.TwosComplement)]
    
    public uint confidence
    {
        get { return _confidence ?? default; }
        set { _confidence = value; OnPropertyChanged("confidence"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool confidenceSpecified
    {
        get => _confidence != null;
        set
        {
            if (value == (_confidence == null)) _confidence = value ? confidence : (uint?)null;
        }
    }
    private bool ShouldSerializeconfidence() => confidenceSpecified;
    private void Resetconfidence() => confidenceSpecified = false;
    
    /// <summary>
    /// A ulong varint grows with the value. For example 60000 ms takes 3 bytes, and the largest
    /// values take 10.
    /// </summary>
    private ulong? _time_elapsed_since_entered_mode_in_milliseconds;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "time_elapsed_since_entered_mode_in_milliseconds", DataFormat= global::ProtoBuf.DataFormat.TwosComplement)]
    
    public ulong time_elapsed_since_entered_mode_in_milliseconds
    {
        get { return _time_elapsed_since_entered_mode_in_milliseconds ?? default; }
        set { _time_elapsed_since_entered_mode_in_milliseconds = value; OnPropertyChanged("time_elapsed_since_entered_mode_in_milliseconds"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool time_elapsed_since_entered_mode_in_millisecondsSpecified
    {
        get => _time_elapsed_since_entered_mode_in_milliseconds != null;
        set
        {
            if (value == (_time_elapsed_since_entered_mode_in_milliseconds == null)) _time_elapsed_since_entered_mode_in_milliseconds = value ? time_elapsed_since_entered_mode_in_milliseconds : (ulong?)null;
        }
    }
    private bool ShouldSerializetime_elapsed_since_entered_mode_in_milliseconds() => time_elapsed_since_entered_mode_in_millisecondsSpecified;
    private void Resettime_elapsed_since_entered_mode_in_milliseconds() => time_elapsed_since_entered_mode_in_millisecondsSpecified = false;
    
    private ulong? _suspicious_to_normal_timer_elapsed_in_milliseconds;
    /// <summary>
    /// Each timer has its own presence flag; nothing in this class checks that the timers match the
    /// mode.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "suspicious_to_normal_timer_elapsed_in_milliseconds", DataFormat= global::ProtoBuf.DataFormat.TwosComplement)]
    
    public ulong suspicious_to_normal_timer_elapsed_in_milliseconds
    {
        get { return _suspicious_to_normal_timer_elapsed_in_milliseconds ?? default; }
        set { _suspicious_to_normal_timer_elapsed_in_milliseconds = value; OnPropertyChanged("suspicious_to_normal_timer_elapsed_in_milliseconds"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool suspicious_to_normal_timer_elapsed_in_millisecondsSpecified
    {
        get => _suspicious_to_normal_timer_elapsed_in_milliseconds != null;
        set
        {
            if (value == (_suspicious_to_normal_timer_elapsed_in_milliseconds == null)) _suspicious_to_normal_timer_elapsed_in_milliseconds = value ? suspicious_to_normal_timer_elapsed_in_milliseconds : (ulong?)null;
        }
    }
    private bool ShouldSerializesuspicious_to_normal_timer_elapsed_in_milliseconds() => suspicious_to_normal_timer_elapsed_in_millisecondsSpecified;
    private void Resetsuspicious_to_normal_timer_elapsed_in_milliseconds() => suspicious_to_normal_timer_elapsed_in_millisecondsSpecified = false;
    
    private ulong? _suspicious_to_confirmed_timer_elapsed_in_milliseconds;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "suspicious_to_confirmed_timer_elapsed_in_milliseconds", DataFormat= global::ProtoBuf.DataFormat.TwosComplement)]
    
    public ulong suspicious_to_confirmed_timer_elapsed_in_milliseconds
    {
        get { return _suspicious_to_confirmed_timer_elapsed_in_milliseconds ?? default; }
        set { _suspicious_to_confirmed_timer_elapsed_in_milliseconds = value; OnPropertyChanged("suspicious_to_confirmed_timer_elapsed_in_milliseconds"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool suspicious_to_confirmed_timer_elapsed_in_millisecondsSpecified
    {
        get => _suspicious_to_confirmed_timer_elapsed_in_milliseconds != null;
        set
        {
            // Setting true on an unset timer stores 0 ms explicitly, so field 5 is then written as
            // zero.
            if (value == (_suspicious_to_confirmed_timer_elapsed_in_milliseconds == null)) _suspicious_to_confirmed_timer_elapsed_in_milliseconds = value ? suspicious_to_confirmed_timer_elapsed_in_milliseconds : (ulong?)null;
        }
    }
    private bool ShouldSerializesuspicious_to_confirmed_timer_elapsed_in_milliseconds() => suspicious_to_confirmed_timer_elapsed_in_millisecondsSpecified;
    private void Resetsuspicious_to_confirmed_timer_elapsed_in_milliseconds() => suspicious_to_confirmed_timer_elapsed_in_millisecondsSpecified = false;

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        var handler = PropertyChanged;
        if (handler != null) handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Extension slot for unknown fields, as in the other messages.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Barcode test record keyed by video and frame id, carrying a float list and a completion flag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ValBarcodeTesting")]
  public class ValBarcodeTesting : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged {
    private ulong? _video_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "video_id", DataFormat= global::ProtoBuf.DataFormat.TwosComplement)]
    
    public ulong video_id
    {
        // Returns 0 when unset, the same result as default for ulong.
        get { return _video_id ?? 0; }
        set { _video_id = value; OnPropertyChanged("video_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool video_idSpecified
    {
        get => _video_id != null;
        set
        {
            if (value == (_video_id == null)) _video_id = value ? video_id : (ulong?)null;
        }
    }
    private bool ShouldSerializevideo_id() => video_idSpecified;
    private void Resetvideo_id() => video_idSpecified = false;
    
    private ulong? _frame_id;
    /// <summary>
    /// Varint-encoded like video_id; frame and video ids are independent optional fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="frame_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    
    public ulong frame_id
    {
      get { return _frame_id ?? 0; }
      set { _frame_id = value; OnPropertyChanged("frame_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool frame_idSpecified
    {
        get => _frame_id != null;
        set
        {
            if (value == (_frame_id == null)) _frame_id = value ? frame_id : (ulong?)null;
        }
    }
    private bool ShouldSerializeframe_id() => frame_idSpecified;
    private void Resetframe_id() => frame_idSpecified = false;

    /// <summary>
    /// Each float is written as fixed32, and since the member is not marked packed, each element
    /// gets its own tag byte. Four points therefore take 4 × (1 + 4) = 20 bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "calibration_points", DataFormat= global::ProtoBuf.DataFormat.FixedSize)]
    public System.Collections.Generic.List<float> calibration_points { get; private set; } = new System.Collections.Generic.List<float>();
    
    private bool? _is_video_completed;
    /// <summary>
    /// The class declares no field 4, so a field 4 found in input is kept in the extension slot
    /// instead of a property.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="is_video_completed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_video_completed
    {
        get { return _is_video_completed ?? default; }
        set { _is_video_completed = value; OnPropertyChanged("is_video_completed"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_video_completedSpecified
    {
        get => _is_video_completed != null;
        set
        {
            // Setting true on an unset flag stores false explicitly, so field 5 is written as
            // false rather than left out.
            if (value == (_is_video_completed == null)) _is_video_completed = value ? is_video_completed : (bool?)null;
        }
    }
    /// <summary>
    /// Presence, not the bool value, decides output: an explicit false is written and an unset
    /// field is not.
    /// </summary>
    private bool ShouldSerializeis_video_completed() => is_video_completedSpecified;
    private void Resetis_video_completed() => is_video_completedSpecified = false;

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        var handler = PropertyChanged;
        if (handler != null) handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Extension storage for this message, created lazily through GetExtensionObject.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  #endregion

}
