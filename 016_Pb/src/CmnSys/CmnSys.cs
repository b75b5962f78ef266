/*
 * Defines protobuf-net message classes for rectangles, license ability data, a generation/version
 * pair and access-control lists, with no logic beyond field bookkeeping. Each non-list field keeps
 * a nullable backing field so the class can tell "never set" from "set to the default". The public
 * property hides that difference by returning a fallback value, while a paired ...Specified
 * property exposes it. ShouldSerialize/Reset methods let protobuf-net write only the fields that
 * are present. Property setters raise PropertyChanged with the property name; list fields and
 * Specified setters never raise it. Fields the classes do not know are kept per instance through
 * IExtensible, and Acl holds a list of AclEntry, which is declared nested inside Acl.
 */
namespace Pb.CmnSys {

  #region Messages
  /// <summary>
  /// Generic rectangle message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RectF")]
  public class RectF : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Null means the field was never set or was cleared; 0f is a real value here, so the nullable
    /// keeps "absent" and "zero" apart.
    /// </summary>
    private float? _left;
    /// <summary>
    /// Tag 1 identifies this field on the wire, and FixedSize writes the float as four bytes after
    /// the tag. Changing a tag number makes previously encoded data land in the wrong field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"left", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float left
    {
      // An unset field reads as 0f, so reading left cannot tell an absent value from an explicit
      // zero; leftSpecified can.
      get { return _left ?? default(float); }
      // Any assignment, including 0f, marks the field present, so an explicit zero will be
      // serialized. The event fires even when the new value equals the old one.
      set { _left = value;
      OnPropertyChanged("left");
      }
    }
    /// <summary>
    /// XmlIgnore keeps XmlSerializer from emitting this flag as data, and Browsable(false) hides it
    /// from property grids.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool leftSpecified
    {
      get { return _left != null; }
      // Acts only when the requested state differs from the current one: true on an unset field
      // stores the getter's fallback of 0f, and false on a set field nulls it. Asking for the
      // state it already has does nothing, and no PropertyChanged is raised. Example: on a new
      // RectF, leftSpecified = true gives _left = 0f, so left then serializes as an explicit zero.
      set { if (value == (_left == null))_left = value ? left : (float?)null; }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerialize&lt;name&gt; and Reset&lt;name&gt; by naming convention.
    /// The first skips unset fields when writing, and the second returns the field to absent. Both
    /// must keep the exact property name after the prefix to be found.
    /// </summary>
    private bool ShouldSerializeleft() => leftSpecified;
    private void Resetleft() => leftSpecified = false;

    private float? _top;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"top", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float top
    {
      get { return _top ?? default(float); }
      set { _top = value;
      OnPropertyChanged("top");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool topSpecified
    {
      get { return _top != null; }
      set { if (value == (_top == null))_top = value ? top : (float?)null; }
    }
    private bool ShouldSerializetop() => topSpecified;
    private void Resettop() => topSpecified = false;

    private float? _right;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"right", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float right
    {
      get { return _right ?? default(float); }
      set { _right = value;
      OnPropertyChanged("right");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rightSpecified
    {
      get { return _right != null; }
      set { if (value == (_right == null))_right = value ? right : (float?)null; }
    }
    private bool ShouldSerializeright() => rightSpecified;
    private void Resetright() => rightSpecified = false;

    private float? _bottom;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"bottom", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float bottom
    {
      get { return _bottom ?? default(float); }
      set { _bottom = value;
      OnPropertyChanged("bottom");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool bottomSpecified
    {
      get { return _bottom != null; }
      set { if (value == (_bottom == null))_bottom = value ? bottom : (float?)null; }
    }
    private bool ShouldSerializebottom() => bottomSpecified;
    private void Resetbottom() => bottomSpecified = false;
    
    /// <summary>
    /// Holds fields read from the wire that this class has no member for, so they survive a
    /// read-then-write round trip; it stays null until the library asks for it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The method is virtual so a subclass can hook property changes. The null-conditional invoke
    /// makes raising with no subscribers a no-op.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// This is an explicit interface implementation, so it is reachable only through an IExtensible
    /// reference. The Extensible helper creates extensionObject on demand when createIfMissing is
    /// true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Uint rectangle message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Rect")]
  public class Rect : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Uses the same presence pattern as RectF but with unsigned integers, so negative coordinates
    /// cannot be stored.
    /// </summary>
    private uint? _left;
    /// <summary>
    /// TwosComplement on a uint writes a plain varint, so small values take fewer bytes: 5 takes
    /// one byte after the tag, while 300 takes two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"left", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint left
    {
      get { return _left ?? default(uint); }
      set { _left = value;
      OnPropertyChanged("left");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool leftSpecified
    {
      get { return _left != null; }
      set { if (value == (_left == null))_left = value ? left : (uint?)null; }
    }
    private bool ShouldSerializeleft() => leftSpecified;
    private void Resetleft() => leftSpecified = false;

    private uint? _top;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"top", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint top
    {
      get { return _top ?? default(uint); }
      set { _top = value;
      OnPropertyChanged("top");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool topSpecified
    {
      get { return _top != null; }
      set { if (value == (_top == null))_top = value ? top : (uint?)null; }
    }
    private bool ShouldSerializetop() => topSpecified;
    private void Resettop() => topSpecified = false;

    private uint? _right;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"right", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint right
    {
      get { return _right ?? default(uint); }
      set { _right = value;
      OnPropertyChanged("right");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rightSpecified
    {
      get { return _right != null; }
      set { if (value == (_right == null))_right = value ? right : (uint?)null; }
    }
    private bool ShouldSerializeright() => rightSpecified;
    private void Resetright() => rightSpecified = false;

    private uint? _bottom;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"bottom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint bottom
    {
      get { return _bottom ?? default(uint); }
      set { _bottom = value;
      OnPropertyChanged("bottom");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool bottomSpecified
    {
      get { return _bottom != null; }
      set { if (value == (_bottom == null))_bottom = value ? bottom : (uint?)null; }
    }
    private bool ShouldSerializebottom() => bottomSpecified;
    private void Resetbottom() => bottomSpecified = false;
    
    private global::ProtoBuf.IExtension extensionObject;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Pairs an index with a count value, both varint-encoded and both reading as 0 when unset;
  /// instances appear as repeated entries in LicenseAbilities.license_feature_count.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LicenseFeatureCount")]
  public class LicenseFeatureCount : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// A missing index and an explicit index of 0 read the same through feature_count_index;
    /// feature_count_indexSpecified separates them.
    /// </summary>
    private uint? _feature_count_index;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"feature_count_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint feature_count_index
    {
      get { return _feature_count_index ?? default(uint); }
      set { _feature_count_index = value;
      OnPropertyChanged("feature_count_index");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool feature_count_indexSpecified
    {
      get { return _feature_count_index != null; }
      set { if (value == (_feature_count_index == null))_feature_count_index = value ? feature_count_index : (uint?)null; }
    }
    private bool ShouldSerializefeature_count_index() => feature_count_indexSpecified;
    private void Resetfeature_count_index() => feature_count_indexSpecified = false;

    private uint? _feature_count_value;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"feature_count_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint feature_count_value
    {
      get { return _feature_count_value ?? default(uint); }
      set { _feature_count_value = value;
      OnPropertyChanged("feature_count_value");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool feature_count_valueSpecified
    {
      get { return _feature_count_value != null; }
      set { if (value == (_feature_count_value == null))_feature_count_value = value ? feature_count_value : (uint?)null; }
    }
    private bool ShouldSerializefeature_count_value() => feature_count_valueSpecified;
    private void Resetfeature_count_value() => feature_count_valueSpecified = false;
    
    private global::ProtoBuf.IExtension extensionObject;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Mixes optional scalars, an optional string and three repeated fields. Only the scalars and the
  /// string carry Specified flags, because a repeated field's presence is just whether it has
  /// elements.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LicenseAbilities")]
  public class LicenseAbilities : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private uint? _server_class;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"server_class", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint server_class
    {
      get { return _server_class ?? default(uint); }
      set { _server_class = value;
      OnPropertyChanged("server_class");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool server_classSpecified
    {
      get { return _server_class != null; }
      set { if (value == (_server_class == null))_server_class = value ? server_class : (uint?)null; }
    }
    private bool ShouldSerializeserver_class() => server_classSpecified;
    private void Resetserver_class() => server_classSpecified = false;

    private string _vendor_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"vendor_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string vendor_id
    {
      // An unset field reads as the empty string, never null, so vendor_id == "" cannot tell
      // absent from empty; vendor_idSpecified can.
      get { return _vendor_id ?? ""; }
      set { _vendor_id = value;
      OnPropertyChanged("vendor_id");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool vendor_idSpecified
    {
      get { return _vendor_id != null; }
      // Setting this to true on an unset field stores "" (the getter's fallback), which then
      // serializes as a present empty string.
      set { if (value == (_vendor_id == null))_vendor_id = value ? vendor_id : (string)null; }
    }
    private bool ShouldSerializevendor_id() => vendor_idSpecified;
    private void Resetvendor_id() => vendor_idSpecified = false;

    /// <summary>
    /// The list is readonly and created with the instance, so it is never null and cannot be
    /// replaced, only filled; deserialization adds decoded entries to it. Adding or removing items
    /// raises no PropertyChanged, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<LicenseFeatureCount> _license_feature_count = new global::System.Collections.Generic.List<LicenseFeatureCount>();
    [global::ProtoBuf.ProtoMember(3, Name=@"license_feature_count", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LicenseFeatureCount> license_feature_count
    {
      get { return _license_feature_count; }
    }

    /// <summary>
    /// Varint-encoded 32-bit field at tag 4. Tag 5 below holds a separate 64-bit value, and the two
    /// are independent fields, each with its own presence flag.
    /// </summary>
    private uint? _privileges_legacy;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"privileges_legacy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint privileges_legacy
    {
      get { return _privileges_legacy ?? default(uint); }
      set { _privileges_legacy = value;
      OnPropertyChanged("privileges_legacy");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool privileges_legacySpecified
    {
      get { return _privileges_legacy != null; }
      set { if (value == (_privileges_legacy == null))_privileges_legacy = value ? privileges_legacy : (uint?)null; }
    }
    private bool ShouldSerializeprivileges_legacy() => privileges_legacySpecified;
    private void Resetprivileges_legacy() => privileges_legacySpecified = false;

    /// <summary>
    /// A ulong varint grows with the value and can take up to ten bytes when the top bits are set.
    /// </summary>
    private ulong? _privileges_extended;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"privileges_extended", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong privileges_extended
    {
      get { return _privileges_extended ?? default(ulong); }
      set { _privileges_extended = value;
      OnPropertyChanged("privileges_extended");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool privileges_extendedSpecified
    {
      get { return _privileges_extended != null; }
      set { if (value == (_privileges_extended == null))_privileges_extended = value ? privileges_extended : (ulong?)null; }
    }
    private bool ShouldSerializeprivileges_extended() => privileges_extendedSpecified;
    private void Resetprivileges_extended() => privileges_extendedSpecified = false;

    /// <summary>
    /// Each string is written as its own length-delimited entry under tag 6, in list order, and
    /// read back in the same order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _integration_identifiers = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(6, Name=@"integration_identifiers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> integration_identifiers
    {
      get { return _integration_identifiers; }
    }

    /// <summary>
    /// Elements are written and read in list order like the other repeated fields; the list starts
    /// empty rather than null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.Licensing.IntegrationFeature> _integration_features = new global::System.Collections.Generic.List<global::Pb.CmnSys.Licensing.IntegrationFeature>();
    [global::ProtoBuf.ProtoMember(7, Name=@"integration_features", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Pb.CmnSys.Licensing.IntegrationFeature> integration_features
    {
      get { return _integration_features; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds two independent 64-bit unsigned values, each varint-encoded and each reading as 0 when
  /// absent. Nothing here compares or orders them.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VersionGv")]
  public class VersionGv : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Presence is tracked per field, so a message may carry generation without version or the
    /// reverse.
    /// </summary>
    private ulong? _generation;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"generation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong generation
    {
      get { return _generation ?? default(ulong); }
      set { _generation = value;
      OnPropertyChanged("generation");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool generationSpecified
    {
      get { return _generation != null; }
      set { if (value == (_generation == null))_generation = value ? generation : (ulong?)null; }
    }
    private bool ShouldSerializegeneration() => generationSpecified;
    private void Resetgeneration() => generationSpecified = false;

    private ulong? _version;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong version
    {
      get { return _version ?? default(ulong); }
      set { _version = value;
      OnPropertyChanged("version");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool versionSpecified
    {
      get { return _version != null; }
      set { if (value == (_version == null))_version = value ? version : (ulong?)null; }
    }
    private bool ShouldSerializeversion() => versionSpecified;
    private void Resetversion() => versionSpecified = false;
    
    private global::ProtoBuf.IExtension extensionObject;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Carries only the entries list plus the extension store. With no scalar fields, nothing in Acl
  /// ever raises PropertyChanged, although the event and helper exist.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Acl")]
  public class Acl : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Entry order is kept through serialization because repeated elements are written and read in
    /// sequence.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AclEntry> _entries = new global::System.Collections.Generic.List<AclEntry>();
    [global::ProtoBuf.ProtoMember(1, Name=@"entries", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AclEntry> entries
    {
      get { return _entries; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

      /// <summary>
      /// Declared inside Acl, so outside code names it Acl.AclEntry, while its contract name stays
      /// "AclEntry".
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AclEntry")]
  public class AclEntry : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private string _entity;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"entity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string entity
    {
      // An unset entity reads as "", and entitySpecified = true on an unset entity stores "" as a
      // present value.
      get { return _entity ?? ""; }
      set { _entity = value;
      OnPropertyChanged("entity");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool entitySpecified
    {
      get { return _entity != null; }
      set { if (value == (_entity == null))_entity = value ? entity : (string)null; }
    }
    private bool ShouldSerializeentity() => entitySpecified;
    private void Resetentity() => entitySpecified = false;

    /// <summary>
    /// The setter stores the caller's array reference without copying, so later changes to that
    /// array show through in this entry and in what gets serialized.
    /// </summary>
    private byte[] _grant_mask;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"grant_mask", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] grant_mask
    {
      // Unlike the string fields, an unset mask reads as null, so callers must check for null. An
      // assigned empty array still counts as present and is written as a zero-length field.
      get { return _grant_mask ?? null; }
      set { _grant_mask = value;
      OnPropertyChanged("grant_mask");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool grant_maskSpecified
    {
      get { return _grant_mask != null; }
      // With no non-null fallback, setting this to true on an unset mask copies null back, so the
      // mask stays absent; only assigning an array makes it present.
      set { if (value == (_grant_mask == null))_grant_mask = value ? grant_mask : (byte[])null; }
    }
    private bool ShouldSerializegrant_mask() => grant_maskSpecified;
    private void Resetgrant_mask() => grant_maskSpecified = false;

    private byte[] _deny_mask;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"deny_mask", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] deny_mask
    {
      // Follows the same rules as grant_mask: null when unset, and the stored reference is the
      // caller's own array.
      get { return _deny_mask ?? null; }
      set { _deny_mask = value;
      OnPropertyChanged("deny_mask");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool deny_maskSpecified
    {
      get { return _deny_mask != null; }
      // Setting this to false clears the mask; setting it to true while the mask is unset leaves
      // it null.
      set { if (value == (_deny_mask == null))_deny_mask = value ? deny_mask : (byte[])null; }
    }
    private bool ShouldSerializedeny_mask() => deny_maskSpecified;
    private void Resetdeny_mask() => deny_maskSpecified = false;
    
    /// <summary>
    /// Each entry keeps its own store of unrecognized fields, separate from the enclosing Acl's
    /// store.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Reached only through an IExtensible reference, matching the other messages.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  }

  #endregion

}
