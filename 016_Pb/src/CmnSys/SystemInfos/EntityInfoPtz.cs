/*
 * Holds the data of an EntityInfoPtz message for protobuf-net: optional strings and numbers, three
 * nested messages and three repeated lists under tags 1 to 19. Each scalar keeps its value in a
 * nullable field so that never set can be told apart from a zero, empty or false value. The public
 * property hides this by returning the type default, while the matching Specified property,
 * ShouldSerialize method and Reset method expose and clear presence. Property setters raise
 * PropertyChanged, and fields not declared here survive a read and write through the extension
 * object.
 */
namespace Pb.CmnSys.SystemInfos
{
[global::ProtoBuf.ProtoContract(Name = @"EntityInfoPtz")]
[global::System.Serializable]
public class EntityInfoPtz : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
{
    public EntityInfoPtz() {}
    
    /// <summary>
    /// Null means the field was never set or was cleared, while an empty string is a set value, so
    /// "" and null are not interchangeable here.
    /// </summary>
    private string _controlling_camera;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"controlling_camera", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string controlling_camera
    {
        // Reads never return null, because an unset field reads as "". Callers who must know
        // whether the value was supplied check controlling_cameraSpecified instead.
        get { return _controlling_camera ?? ""; }
        // Assigning null through this setter clears presence just as setting
        // controlling_cameraSpecified to false does, but this path also raises PropertyChanged.
        set { _controlling_camera = value;
OnPropertyChanged("controlling_camera");}
    }

    /// <summary>
    /// XmlIgnore keeps this presence flag out of XML output and Browsable(false) hides it from
    /// property grids. It reports only whether the backing field is non-null.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool controlling_cameraSpecified
    {
        get { return _controlling_camera != null; }
        // The assignment runs only when the flag would change: setting true while the field is
        // null, or false while it holds a value. Setting true stores the getter's result, so an
        // unset string becomes "" and is then written. Setting false stores null. Neither path
        // raises PropertyChanged.
        set { if(value == (_controlling_camera==null)) { _controlling_camera = value ? this.controlling_camera : (string)null; } }
    }

    /// <summary>
    /// protobuf-net finds this private method by its ShouldSerialize name and writes tag 1 only
    /// when it returns true, so an unset field is left off the wire.
    /// </summary>
    private bool ShouldSerializecontrolling_camera() { return controlling_cameraSpecified; }
    /// <summary>
    /// Reset-named methods are looked up by reflection in the component model pattern. This one
    /// clears presence through the Specified setter, so it raises no PropertyChanged.
    /// </summary>
    private void Resetcontrolling_camera() { controlling_cameraSpecified = false; }

    /// <summary>
    /// Same nullable-string pattern as controlling_camera, under tag 2.
    /// </summary>
    private string _serial_port_id;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"serial_port_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string serial_port_id
    {
        get { return _serial_port_id ?? ""; }
        set { _serial_port_id = value;
OnPropertyChanged("serial_port_id");}
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool serial_port_idSpecified
    {
        get { return _serial_port_id != null; }
        set { if(value == (_serial_port_id==null)) { _serial_port_id = value ? this.serial_port_id : (string)null; } }
    }

    private bool ShouldSerializeserial_port_id() { return serial_port_idSpecified; }
    private void Resetserial_port_id() { serial_port_idSpecified = false; }

    /// <summary>
    /// Nested message at tag 3, where null means absent and nothing is written. The getter returns
    /// null rather than an empty instance, so callers must null-check before reading its members.
    /// </summary>
    private PtzCapabilities _ptz_caps;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"ptz_caps", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PtzCapabilities ptz_caps
    {
        get { return _ptz_caps; }
        set { _ptz_caps = value;
OnPropertyChanged("ptz_caps");}
    }

    /// <summary>
    /// Nullable storage lets an explicit 0 be told apart from unset. After preset_min = 0 the
    /// getter returns 0 and preset_minSpecified is true; on a fresh instance the getter also
    /// returns 0 but preset_minSpecified is false.
    /// </summary>
    private uint? _preset_min;

    /// <summary>
    /// TwosComplement makes protobuf-net write this uint as a plain varint, so small values take
    /// few bytes. The tag number, not the property name, identifies the field on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"preset_min", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint preset_min
    {
        get { return _preset_min ?? default(uint); }
        set { _preset_min = value;
OnPropertyChanged("preset_min");}
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool preset_minSpecified
    {
        get { return _preset_min != null; }
        // Example: on a fresh instance, setting preset_minSpecified = true stores 0 and marks it
        // present, and setting it false afterwards stores null again. If a value such as 5 is
        // already set, setting true does nothing and keeps 5.
        set { if(value == (_preset_min==null)) { _preset_min = value ? this.preset_min : (uint?)null; } }
    }

    private bool ShouldSerializepreset_min() { return preset_minSpecified; }
    private void Resetpreset_min() { preset_minSpecified = false; }

    /// <summary>
    /// The min and max pairs for presets, patterns and aux at tags 4 to 9 follow the same pattern.
    /// No check here ties a min to its max, so any ordering between them is up to the code that
    /// sets them.
    /// </summary>
    private uint? _preset_max;

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"preset_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint preset_max
    {
        get { return _preset_max ?? default(uint); }
        set { _preset_max = value;
OnPropertyChanged("preset_max");}
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool preset_maxSpecified
    {
        get { return _preset_max != null; }
        set { if(value == (_preset_max==null)) { _preset_max = value ? this.preset_max : (uint?)null; } }
    }

    private bool ShouldSerializepreset_max() { return preset_maxSpecified; }
    private void Resetpreset_max() { preset_maxSpecified = false; }

    private uint? _pattern_min;

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"pattern_min", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint pattern_min
    {
        get { return _pattern_min ?? default(uint); }
        set { _pattern_min = value;
OnPropertyChanged("pattern_min");}
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool pattern_minSpecified
    {
        get { return _pattern_min != null; }
        set { if(value == (_pattern_min==null)) { _pattern_min = value ? this.pattern_min : (uint?)null; } }
    }

    private bool ShouldSerializepattern_min() { return pattern_minSpecified; }
    private void Resetpattern_min() { pattern_minSpecified = false; }

    private uint? _pattern_max;

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"pattern_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint pattern_max
    {
        get { return _pattern_max ?? default(uint); }
        set { _pattern_max = value;
OnPropertyChanged("pattern_max");}
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool pattern_maxSpecified
    {
        get { return _pattern_max != null; }
        set { if(value == (_pattern_max==null)) { _pattern_max = value ? this.pattern_max : (uint?)null; } }
    }

    private bool ShouldSerializepattern_max() { return pattern_maxSpecified; }
    private void Resetpattern_max() { pattern_maxSpecified = false; }

    private uint? _aux_min;

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"aux_min", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint aux_min
    {
        get { return _aux_min ?? default(uint); }
        set { _aux_min = value;
OnPropertyChanged("aux_min");}
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool aux_minSpecified
    {
        get { return _aux_min != null; }
        set { if(value == (_aux_min==null)) { _aux_min = value ? this.aux_min : (uint?)null; } }
    }

    private bool ShouldSerializeaux_min() { return aux_minSpecified; }
    private void Resetaux_min() { aux_minSpecified = false; }

    private uint? _aux_max;

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"aux_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint aux_max
    {
        get { return _aux_max ?? default(uint); }
        set { _aux_max = value;
OnPropertyChanged("aux_max");}
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool aux_maxSpecified
    {
        get { return _aux_max != null; }
        set { if(value == (_aux_max==null)) { _aux_max = value ? this.aux_max : (uint?)null; } }
    }

    private bool ShouldSerializeaux_max() { return aux_maxSpecified; }
    private void Resetaux_max() { aux_maxSpecified = false; }

    /// <summary>
    /// The list is created once and its reference is read-only, so callers add or clear items
    /// instead of assigning a new list. Changes to its contents raise no PropertyChanged.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PtzNamedPreset> _named_presets = new global::System.Collections.Generic.List<PtzNamedPreset>();
    /// <summary>
    /// Repeated field at tag 10 with no presence flag, so an empty list writes nothing.
    /// protobuf-net adds decoded items to the existing list, so reading into an instance that
    /// already has items appends rather than replaces.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, Name = @"named_presets", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PtzNamedPreset> named_presets
    {
        get { return _named_presets; }
    }
  
    /// <summary>
    /// Nullable so that an explicit false can be sent and told apart from unset; the getter reads
    /// unset as false.
    /// </summary>
    private bool? _preset_vect_complete;

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"preset_vect_complete", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool preset_vect_complete
    {
        get { return _preset_vect_complete ?? default(bool); }
        set { _preset_vect_complete = value;
OnPropertyChanged("preset_vect_complete");}
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool preset_vect_completeSpecified
    {
        get { return _preset_vect_complete != null; }
        set { if(value == (_preset_vect_complete==null)) { _preset_vect_complete = value ? this.preset_vect_complete : (bool?)null; } }
    }

    private bool ShouldSerializepreset_vect_complete() { return preset_vect_completeSpecified; }
    private void Resetpreset_vect_complete() { preset_vect_completeSpecified = false; }

    /// <summary>
    /// Same read-only list rules as named_presets, under tag 12.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PtzNamedPattern> _named_patterns = new global::System.Collections.Generic.List<PtzNamedPattern>();
    [global::ProtoBuf.ProtoMember(12, Name = @"named_patterns", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PtzNamedPattern> named_patterns
    {
        get { return _named_patterns; }
    }
  
    private bool? _pattern_vect_complete;

    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"pattern_vect_complete", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool pattern_vect_complete
    {
        get { return _pattern_vect_complete ?? default(bool); }
        set { _pattern_vect_complete = value;
OnPropertyChanged("pattern_vect_complete");}
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool pattern_vect_completeSpecified
    {
        get { return _pattern_vect_complete != null; }
        set { if(value == (_pattern_vect_complete==null)) { _pattern_vect_complete = value ? this.pattern_vect_complete : (bool?)null; } }
    }

    private bool ShouldSerializepattern_vect_complete() { return pattern_vect_completeSpecified; }
    private void Resetpattern_vect_complete() { pattern_vect_completeSpecified = false; }

    /// <summary>
    /// Same read-only list rules as named_presets, under tag 14.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PtzPresetTour> _preset_tour_vect = new global::System.Collections.Generic.List<PtzPresetTour>();
    [global::ProtoBuf.ProtoMember(14, Name = @"preset_tour_vect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PtzPresetTour> preset_tour_vect
    {
        get { return _preset_tour_vect; }
    }
  
    /// <summary>
    /// Unset reads as 0, so a logical id of 0 and no id at all can only be told apart through
    /// preset_tour_default_logical_idSpecified.
    /// </summary>
    private uint? _preset_tour_default_logical_id;

    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"preset_tour_default_logical_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint preset_tour_default_logical_id
    {
        get { return _preset_tour_default_logical_id ?? default(uint); }
        set { _preset_tour_default_logical_id = value;
OnPropertyChanged("preset_tour_default_logical_id");}
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool preset_tour_default_logical_idSpecified
    {
        get { return _preset_tour_default_logical_id != null; }
        set { if(value == (_preset_tour_default_logical_id==null)) { _preset_tour_default_logical_id = value ? this.preset_tour_default_logical_id : (uint?)null; } }
    }

    private bool ShouldSerializepreset_tour_default_logical_id() { return preset_tour_default_logical_idSpecified; }
    private void Resetpreset_tour_default_logical_id() { preset_tour_default_logical_idSpecified = false; }

    private long? _preset_tour_default_idle_timeout;

    /// <summary>
    /// FixedSize writes this long as a fixed eight-byte value whatever its magnitude, so negative
    /// numbers cost no more than positive ones. Changing the format would change the wire encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"preset_tour_default_idle_timeout", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public long preset_tour_default_idle_timeout
    {
        get { return _preset_tour_default_idle_timeout ?? default(long); }
        set { _preset_tour_default_idle_timeout = value;
OnPropertyChanged("preset_tour_default_idle_timeout");}
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool preset_tour_default_idle_timeoutSpecified
    {
        get { return _preset_tour_default_idle_timeout != null; }
        set { if(value == (_preset_tour_default_idle_timeout==null)) { _preset_tour_default_idle_timeout = value ? this.preset_tour_default_idle_timeout : (long?)null; } }
    }

    private bool ShouldSerializepreset_tour_default_idle_timeout() { return preset_tour_default_idle_timeoutSpecified; }
    private void Resetpreset_tour_default_idle_timeout() { preset_tour_default_idle_timeoutSpecified = false; }

    /// <summary>
    /// Another nested message, at tag 17. As with ptz_caps, null means absent and the getter never
    /// supplies a default instance.
    /// </summary>
    private PtzPresetTourConstraints _preset_tour_constraints;

    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"preset_tour_constraints", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PtzPresetTourConstraints preset_tour_constraints
    {
        get { return _preset_tour_constraints; }
        set { _preset_tour_constraints = value;
OnPropertyChanged("preset_tour_constraints");}
    }

    /// <summary>
    /// Read as a plain uint where unset and 0 both read as 0; disabled_controlsSpecified tells them
    /// apart.
    /// </summary>
    private uint? _disabled_controls;

    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"disabled_controls", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint disabled_controls
    {
        get { return _disabled_controls ?? default(uint); }
        set { _disabled_controls = value;
OnPropertyChanged("disabled_controls");}
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool disabled_controlsSpecified
    {
        get { return _disabled_controls != null; }
        set { if(value == (_disabled_controls==null)) { _disabled_controls = value ? this.disabled_controls : (uint?)null; } }
    }

    private bool ShouldSerializedisabled_controls() { return disabled_controlsSpecified; }
    private void Resetdisabled_controls() { disabled_controlsSpecified = false; }

    /// <summary>
    /// Nested message at tag 19. Setting it to null removes it from the written message and still
    /// raises PropertyChanged.
    /// </summary>
    private Gid _locking_login_session_gid;

    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"locking_login_session_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid locking_login_session_gid
    {
        get { return _locking_login_session_gid; }
        set { _locking_login_session_gid = value;
    OnPropertyChanged("locking_login_session_gid");}
    }

    /// <summary>
    /// Raised by every property setter, including repeated assignments of the same value. The
    /// Specified setters and list mutations do not raise it.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
        // The name passed is the property name string used in each setter, so listeners must match
        // those exact strings.
        if (this.PropertyChanged != null)
        {
            this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    /// <summary>
    /// Holds fields read from the wire whose tags are not declared here, so a message passed
    /// through this class keeps them when written again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// protobuf-net calls this method. With createIfMissing false it may return null when no
    /// unknown fields were read; with true it creates the store lazily in extensionObject.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}
