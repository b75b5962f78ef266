/*
 * Holds a door-access-denied event as a protobuf-net message with nine optional fields, tagged 1
 * to 9, and reports each property assignment through INotifyPropertyChanged. The enum, int and
 * string fields keep a nullable backing field, so null means absent on the wire, while their
 * public getters return a default instead. The paired Specified property and the ShouldSerialize
 * and Reset methods read and change only that presence. The three Gid fields have no such pair and
 * count as absent whenever they are null. Every public setter stores its value and then calls
 * OnPropertyChanged, and wire fields this class does not declare go to the extension object.
 */
namespace Pb.CmnSys.Events
{

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventAccessControlDoorAccessDenied")]
  public class EventAccessControlDoorAccessDenied : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Null means the type was never set or was cleared. The getter turns that into
    /// ACCESS_CONTROL_TYPE_UNKNOWN, so only access_control_typeSpecified can tell an explicit
    /// UNKNOWN from an absent one.
    /// </summary>
    private Pb.CmnSys.AccessControl.AccessControlType? _access_control_type = null;
    /// <summary>
    /// Reference-typed fields like this one have no Specified pair: null alone marks them absent,
    /// and the getter returns null unchanged.
    /// </summary>
    private Gid _access_control_system_gid = null;
    private Gid _external_event_gid = null;
    /// <summary>
    /// String fields start as null rather than empty so that an unset field can be told apart from
    /// one set to "". Both read back as "" through the getter.
    /// </summary>
    private string _card_number = default(string);
    private int? _door_event_detail = null;
    private string _user_defined_event_type = default(string);
    private string _identity_first_name = default(string);
    private string _identity_last_name = default(string);
    private Gid _identity_gid = null;
    /// <summary>
    /// Holds the fields protobuf-net reads but this class does not declare; it is created on demand
    /// by GetExtensionObject at the end of the class.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    public EventAccessControlDoorAccessDenied() {}

    /// <summary>
    /// The tag number, not the property name, identifies this field on the wire, so changing it
    /// breaks reading data written under the old tag. TwosComplement writes the enum as a plain
    /// varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"access_control_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.CmnSys.AccessControl.AccessControlType access_control_type
    {
      // Example: on a fresh instance this getter returns ACCESS_CONTROL_TYPE_UNKNOWN and
      // access_control_typeSpecified is false.
      get { return _access_control_type ?? Pb.CmnSys.AccessControl.AccessControlType.ACCESS_CONTROL_TYPE_UNKNOWN; }
      set
      {
        // Any assignment marks the field present, so it will be written, even when the value
        // assigned is UNKNOWN.
        _access_control_type = value;
        // Raised after the field is stored, even when the value did not change. The Specified
        // setter and Reset do not raise it.
        this.OnPropertyChanged("access_control_type");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool access_control_typeSpecified
    {
      get { return this._access_control_type != null; }
      set
      {
        // Acts only when the request differs from the current state, that is, true on an absent
        // field or false on a present one. Otherwise the stored value is left as it is.
        if (value == (this._access_control_type == null))
        {
          // Turning presence on stores the getter's default, here UNKNOWN, so the field is then
          // written with that value. Turning it off drops the stored value.
          this._access_control_type = value
          ? this.access_control_type
          : (Pb.CmnSys.AccessControl.AccessControlType?)null;
        }
      }
    }

    /// <summary>
    /// protobuf-net finds this method by name through the ShouldSerialize convention and skips the
    /// member while it is absent.
    /// </summary>
    private bool ShouldSerializeaccess_control_type() { return this.access_control_typeSpecified; }
    /// <summary>
    /// Clears presence through the Specified setter, so no PropertyChanged event is raised.
    /// </summary>
    private void Resetaccess_control_type() { this.access_control_typeSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"access_control_system_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid access_control_system_gid
    {
      get { return _access_control_system_gid; }
      set
      {
        _access_control_system_gid = value;
        this.OnPropertyChanged("access_control_system_gid");
      }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"external_event_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid external_event_gid
    {
      get { return _external_event_gid; }
      set
      {
        _external_event_gid = value;
        this.OnPropertyChanged("external_event_gid");
      }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"card_number", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string card_number
    {
      // Assigning null through the setter makes the field absent again: card_numberSpecified
      // becomes false and the getter returns "".
      get { return _card_number ?? ""; }
      set
      {
        _card_number = value;
        this.OnPropertyChanged("card_number");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool card_numberSpecified
    {
      get { return this._card_number != null; }
      set
      {
        if (value == (this._card_number == null))
        {
          // Example: with _card_number null, setting card_numberSpecified to true stores "", so an
          // empty string is then written under tag 4.
          this._card_number = value
          ? this.card_number
          : (string)null;
        }
      }
    }

    private bool ShouldSerializecard_number() { return this.card_numberSpecified; }
    private void Resetcard_number() { this.card_numberSpecified = false; }

    /// <summary>
    /// TwosComplement uses a standard varint, so a small positive value takes one byte on the wire,
    /// but a negative value such as -1 takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"door_event_detail", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int door_event_detail
    {
      // An absent value reads as 0, the same as an explicit 0. Check door_event_detailSpecified to
      // tell them apart.
      get { return _door_event_detail ?? default(int); }
      set
      {
        _door_event_detail = value;
        this.OnPropertyChanged("door_event_detail");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool door_event_detailSpecified
    {
      get { return this._door_event_detail != null; }
      set
      {
        if (value == (this._door_event_detail == null))
        {
          this._door_event_detail = value
          ? this.door_event_detail
          : (int?)null;
        }
      }
    }

    private bool ShouldSerializedoor_event_detail() { return this.door_event_detailSpecified; }
    private void Resetdoor_event_detail() { this.door_event_detailSpecified = false; }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"user_defined_event_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_defined_event_type
    {
      get { return _user_defined_event_type ?? ""; }
      set
      {
        _user_defined_event_type = value;
        this.OnPropertyChanged("user_defined_event_type");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_defined_event_typeSpecified
    {
      get { return this._user_defined_event_type != null; }
      set
      {
        if (value == (this._user_defined_event_type == null))
        {
          this._user_defined_event_type = value
          ? this.user_defined_event_type
          : (string)null;
        }
      }
    }

    private bool ShouldSerializeuser_defined_event_type() { return this.user_defined_event_typeSpecified; }
    private void Resetuser_defined_event_type() { this.user_defined_event_typeSpecified = false; }

    /// <summary>
    /// Both name fields follow the same rules as card_number: a null backing field means absent,
    /// and the getter returns "".
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"identity_first_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string identity_first_name
    {
      get { return _identity_first_name ?? ""; }
      set
      {
        _identity_first_name = value;
        this.OnPropertyChanged("identity_first_name");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool identity_first_nameSpecified
    {
      get { return this._identity_first_name != null; }
      set
      {
        if (value == (this._identity_first_name == null))
        {
          this._identity_first_name = value
          ? this.identity_first_name
          : (string)null;
        }
      }
    }

    private bool ShouldSerializeidentity_first_name() { return this.identity_first_nameSpecified; }
    private void Resetidentity_first_name() { this.identity_first_nameSpecified = false; }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"identity_last_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string identity_last_name
    {
      get { return _identity_last_name ?? ""; }
      set
      {
        _identity_last_name = value;
        this.OnPropertyChanged("identity_last_name");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool identity_last_nameSpecified
    {
      get { return this._identity_last_name != null; }
      set
      {
        if (value == (this._identity_last_name == null))
        {
          this._identity_last_name = value
          ? this.identity_last_name
          : (string)null;
        }
      }
    }

    private bool ShouldSerializeidentity_last_name() { return this.identity_last_nameSpecified; }
    private void Resetidentity_last_name() { this.identity_last_nameSpecified = false; }

    /// <summary>
    /// Tag 9. A null Gid is simply not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"identity_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid identity_gid
    {
      get { return _identity_gid; }
      set
      {
        _identity_gid = value;
        this.OnPropertyChanged("identity_gid");
      }
    }

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Every public setter calls this method and passes the property name exactly as declared, in
    /// snake_case, so bindings must use those names.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName) 
			{
        if (PropertyChanged != null) PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    /// <summary>
    /// protobuf-net calls this explicit IExtensible member to store or read fields that are not
    /// declared here. Storage is created only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
