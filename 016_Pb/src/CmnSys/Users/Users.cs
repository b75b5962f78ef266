/*
 * Defines protobuf-net message contracts for user accounts, their private credential data, lists
 * of users and per-group lists of denied devices. User and UserPrivate store each optional scalar
 * in a nullable or reference backing field, so presence is tracked apart from value. Getters fall
 * back to "" or 0, the matching Specified property reports and toggles presence, and the
 * ShouldSerialize and Reset members let serializers skip or clear absent fields. Every property
 * setter raises PropertyChanged with the property's own name. UsersVect and DeniedDeviceList hold
 * their repeated fields in read-only lists filled in place, and each class keeps unrecognised
 * fields in an extension object.
 */
namespace Pb.CmnSys.Users
{
  /// <summary>
  /// The ProtoMember numbers below, not the C# names, identify each field in encoded data. Changing
  /// a number stops existing data from reading back into the same property.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"User")]
  public class User : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// This field and the other Gid and message-typed fields have no Specified property. Null is
    /// their absent state, and the getter returns it unchanged.
    /// </summary>
    private Gid _user_gid;
    private string _username;
    private string _domain;
    private string _sid;
    private string _first_name;
    private string _last_name;
    private string _email_address;
    /// <summary>
    /// These three ulong? fields keep 0 and absent apart in storage, though their getters return 0
    /// for both.
    /// </summary>
    private ulong? _inactivity_timeout_sec;
    private ulong? _password_timeout_sec;
    private ulong? _time_of_last_password_change_sec;
    private PasswordLegacySha1 _password_legacy_sha1;
    private PasswordSalted _password_salted;
    private UserAttributes _attributes;
    private global::Pb.Net.SrpParams _srp_params;
    private Gid _user_external_gid;
    private Gid _third_party_id;
    private string _cloud_username;
    private string _cloud_userid;
    private string _ldap_base_dn;
    private AcmUserInfo _acm_user_info;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid user_gid
    {
      get { return _user_gid; }
      set
      {
        _user_gid = value;
        OnPropertyChanged("user_gid");
      }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string username
    {
      // Unset reads as "", so code must check usernameSpecified rather than test for an empty
      // string to know whether a username was present.
      get { return _username ?? ""; }
      set
      {
        _username = value;
        OnPropertyChanged("username");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool usernameSpecified
    {
      get { return _username != null; }
      set
      {
        // This changes presence only when the request differs from the current state. For an
        // absent username, true stores the getter's "", so an empty string will be written. For a
        // present "admin", false resets the field to null. No PropertyChanged event fires here.
        if(value == (_username == null))
          _username = value ? this.username : (string)null;
      }
    }

    /// <summary>
    /// protobuf-net calls this by name before writing tag 2, so an absent username produces no
    /// bytes.
    /// </summary>
    private bool ShouldSerializeusername() => usernameSpecified;
    /// <summary>
    /// This is the component-model Reset convention. It clears presence rather than assigning an
    /// empty string.
    /// </summary>
    private void Resetusername() => usernameSpecified = false;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"domain", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string domain
    {
      get { return _domain ?? ""; }
      set
      {
        _domain = value;
        OnPropertyChanged("domain");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool domainSpecified
    {
      get { return _domain != null; }
      set
      {
        if(value == (_domain == null))
          _domain = value ? this.domain : (string)null;
      }
    }

    private bool ShouldSerializedomain() => domainSpecified;
    private void Resetdomain() => domainSpecified = false;

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sid
    {
      // This uses the same presence scheme as username. Assigning null through this setter also
      // clears presence, but unlike sidSpecified = false it raises PropertyChanged.
      get { return _sid ?? ""; }
      set
      {
        _sid = value;
        OnPropertyChanged("sid");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sidSpecified
    {
      get { return _sid != null; }
      set
      {
        if(value == (_sid == null))
          _sid = value ? this.sid : (string)null;
      }
    }

    private bool ShouldSerializesid() => sidSpecified;
    private void Resetsid() => sidSpecified = false;

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"first_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string first_name
    {
      get { return _first_name ?? ""; }
      set
      {
        _first_name = value;
        OnPropertyChanged("first_name");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool first_nameSpecified
    {
      get { return _first_name != null; }
      set
      {
        if(value == (_first_name == null))
          _first_name = value ? this.first_name : (string)null;
      }
    }

    private bool ShouldSerializefirst_name() => first_nameSpecified;
    private void Resetfirst_name() => first_nameSpecified = false;

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"last_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string last_name
    {
      get { return _last_name ?? ""; }
      set
      {
        _last_name = value;
        OnPropertyChanged("last_name");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool last_nameSpecified
    {
      get { return _last_name != null; }
      set
      {
        if(value == (_last_name == null))
          _last_name = value ? this.last_name : (string)null;
      }
    }

    private bool ShouldSerializelast_name() => last_nameSpecified;
    private void Resetlast_name() => last_nameSpecified = false;

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"email_address", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string email_address
    {
      get { return _email_address ?? ""; }
      set
      {
        _email_address = value;
        OnPropertyChanged("email_address");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool email_addressSpecified
    {
      get { return _email_address != null; }
      set
      {
        if(value == (_email_address == null))
          _email_address = value ? this.email_address : (string)null;
      }
    }

    private bool ShouldSerializeemail_address() => email_addressSpecified;
    private void Resetemail_address() => email_addressSpecified = false;

    /// <summary>
    /// TwosComplement writes the value as a plain varint without zigzag encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"inactivity_timeout_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong inactivity_timeout_sec
    {
      // GetValueOrDefault returns 0 when the field is unset. So a 0 here may mean the field was
      // not sent or was sent as 0; check inactivity_timeout_secSpecified.
      get { return _inactivity_timeout_sec.GetValueOrDefault(); }
      set
      {
        _inactivity_timeout_sec = value;
        OnPropertyChanged("inactivity_timeout_sec");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool inactivity_timeout_secSpecified
    {
      get { return _inactivity_timeout_sec != null; }
      set
      {
        // For example, with the field unset, setting true stores 0 and makes the field present, so
        // 0 is then written under tag 9.
        if(value == (_inactivity_timeout_sec == null))
          _inactivity_timeout_sec = value ? this.inactivity_timeout_sec : (ulong?)null;
      }
    }

    private bool ShouldSerializeinactivity_timeout_sec() => inactivity_timeout_secSpecified;
    private void Resetinactivity_timeout_sec() => inactivity_timeout_secSpecified = false;

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"password_timeout_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong password_timeout_sec
    {
      get { return _password_timeout_sec.GetValueOrDefault(); }
      set
      {
        _password_timeout_sec = value;
        OnPropertyChanged("password_timeout_sec");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool password_timeout_secSpecified
    {
      get { return _password_timeout_sec != null; }
      set
      {
        if(value == (_password_timeout_sec == null))
          _password_timeout_sec = value ? this.password_timeout_sec : (ulong?)null;
      }
    }

    private bool ShouldSerializepassword_timeout_sec() => password_timeout_secSpecified;
    private void Resetpassword_timeout_sec() => password_timeout_secSpecified = false;

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"time_of_last_password_change_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong time_of_last_password_change_sec
    {
      // The value is returned as stored. This class does no unit conversion or range check on it.
      get { return _time_of_last_password_change_sec.GetValueOrDefault(); }
      set
      {
        _time_of_last_password_change_sec = value;
        OnPropertyChanged("time_of_last_password_change_sec");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool time_of_last_password_change_secSpecified
    {
      get { return _time_of_last_password_change_sec != null; }
      set
      {
        if(value == (_time_of_last_password_change_sec == null))
          _time_of_last_password_change_sec = value ? this.time_of_last_password_change_sec : (ulong?)null;
      }
    }

    private bool ShouldSerializetime_of_last_password_change_sec() => time_of_last_password_change_secSpecified;
    private void Resettime_of_last_password_change_sec() => time_of_last_password_change_secSpecified = false;

    /// <summary>
    /// This has DefaultValue(null) and no ShouldSerialize method. A null reference is simply not
    /// written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"password_legacy_sha1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PasswordLegacySha1 password_legacy_sha1
    {
      get { return _password_legacy_sha1; }
      set
      {
        _password_legacy_sha1 = value;
        OnPropertyChanged("password_legacy_sha1");
      }
    }

    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"password_salted", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PasswordSalted password_salted
    {
      get { return _password_salted; }
      set
      {
        _password_salted = value;
        OnPropertyChanged("password_salted");
      }
    }

    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"attributes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public UserAttributes attributes
    {
      get { return _attributes; }
      set
      {
        _attributes = value;
        OnPropertyChanged("attributes");
      }
    }

    /// <summary>
    /// The same SrpParams type appears in UserPrivate, but under tag 3 there instead of 15.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"srp_params", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Net.SrpParams srp_params
    {
      get { return _srp_params; }
      set
      {
        _srp_params = value;
        OnPropertyChanged("srp_params");
      }
    }

    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"user_external_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid user_external_gid
    {
      get { return _user_external_gid; }
      set
      {
        _user_external_gid = value;
        OnPropertyChanged("user_external_gid");
      }
    }

    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"third_party_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid third_party_id
    {
      get { return _third_party_id; }
      set
      {
        _third_party_id = value;
        OnPropertyChanged("third_party_id");
      }
    }

    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"cloud_username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string cloud_username
    {
      // Tags 18 to 20 follow the same string presence pattern as username: "" when absent, with a
      // Specified property for presence.
      get { return _cloud_username ?? ""; }
      set
      {
        _cloud_username = value;
        OnPropertyChanged("cloud_username");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool cloud_usernameSpecified
    {
      get { return _cloud_username != null; }
      set
      {
        if(value == (_cloud_username == null))
          _cloud_username = value ? this.cloud_username : (string)null;
      }
    }

    private bool ShouldSerializecloud_username() => cloud_usernameSpecified;
    private void Resetcloud_username() => cloud_usernameSpecified = false;

    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"cloud_userid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string cloud_userid
    {
      get { return _cloud_userid ?? ""; }
      set
      {
        _cloud_userid = value;
        OnPropertyChanged("cloud_userid");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool cloud_useridSpecified
    {
      get { return _cloud_userid != null; }
      set
      {
        if(value == (_cloud_userid == null))
          _cloud_userid = value ? this.cloud_userid : (string)null;
      }
    }

    private bool ShouldSerializecloud_userid() => cloud_useridSpecified;
    private void Resetcloud_userid() => cloud_useridSpecified = false;

    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"ldap_base_dn", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ldap_base_dn
    {
      get { return _ldap_base_dn ?? ""; }
      set
      {
        _ldap_base_dn = value;
        OnPropertyChanged("ldap_base_dn");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ldap_base_dnSpecified
    {
      get { return _ldap_base_dn != null; }
      set
      {
        if(value == (_ldap_base_dn == null))
          _ldap_base_dn = value ? this.ldap_base_dn : (string)null;
      }
    }

    private bool ShouldSerializeldap_base_dn() => ldap_base_dnSpecified;
    private void Resetldap_base_dn() => ldap_base_dnSpecified = false;

    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"acm_user_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AcmUserInfo acm_user_info
    {
      get { return _acm_user_info; }
      set
      {
        _acm_user_info = value;
        OnPropertyChanged("acm_user_info");
      }
    }
    /// <summary>
    /// Holds fields decoded from input that match no member of User, so they are kept when the
    /// object is encoded again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Virtual, so a subclass can extend or replace the notification. With no subscribers, the
    /// setters only store the value.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }

    /// <summary>
    /// protobuf-net allocates the extension store here only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Carries the credential-related members of User under its own tag numbers 1 to 3, plus a raw
  /// byte array at tag 4. Tags are per message, so the same data encodes differently in the two
  /// classes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserPrivate")]
  public class UserPrivate : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private PasswordLegacySha1 _password_legacy_sha1;
    private PasswordSalted _password_salted;
    private global::Pb.Net.SrpParams _srp_params;
    /// <summary>
    /// Null is the absent state for this byte array. An empty array counts as present.
    /// </summary>
    private byte[] _totp_secret_key;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"password_legacy_sha1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PasswordLegacySha1 password_legacy_sha1
    {
      get { return _password_legacy_sha1; }
      set
      {
        _password_legacy_sha1 = value;
        OnPropertyChanged("password_legacy_sha1");
      }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"password_salted", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PasswordSalted password_salted
    {
      get { return _password_salted; }
      set
      {
        _password_salted = value;
        OnPropertyChanged("password_salted");
      }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"srp_params", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Net.SrpParams srp_params
    {
      get { return _srp_params; }
      set
      {
        _srp_params = value;
        OnPropertyChanged("srp_params");
      }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"totp_secret_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] totp_secret_key
    {
      // The ?? fallback is itself null, so the getter returns the stored reference: the same array
      // instance, not a copy.
      get { return _totp_secret_key ?? null; }
      set
      {
        _totp_secret_key = value;
        OnPropertyChanged("totp_secret_key");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool totp_secret_keySpecified
    {
      // Presence is just a non-null test, so a zero-length array is still specified and will be
      // written.
      get { return _totp_secret_key != null; }
      set
      {
        if(value == (_totp_secret_key == null))
          _totp_secret_key = value ? this.totp_secret_key : null;
      }
    }

    /// <summary>
    /// protobuf-net uses this to skip tag 4 when no array is stored.
    /// </summary>
    private bool ShouldSerializetotp_secret_key() => totp_secret_keySpecified;
    private void Resettotp_secret_key() => totp_secret_keySpecified = false;
    private global::ProtoBuf.IExtension extensionObject;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UsersVect")]
  public class UsersVect : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// The list is created once and readonly, so items never returns null. Deserialization appends
    /// decoded users to it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<User> _items = new global::System.Collections.Generic.List<User>();
    /// <summary>
    /// This is a repeated field with no Specified member. An empty list writes nothing and reads
    /// back as an empty list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<User> items
    {
      get { return _items; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Pairs one group Gid with the device Gids denied to that group. Nothing here rejects duplicate
  /// device ids or a null group_gid.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GroupDeniedDevices")]
  public class GroupDeniedDevices : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private Gid _group_gid;
    private readonly global::System.Collections.Generic.List<Gid> _denied_device_gids = new global::System.Collections.Generic.List<Gid>();

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"group_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid group_gid
    {
      get { return _group_gid; }
      set
      {
        _group_gid = value;
        OnPropertyChanged("group_gid");
      }
    }

    /// <summary>
    /// Getter-only. Callers change entries through the list itself, and those changes raise no
    /// PropertyChanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"denied_device_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Gid> denied_device_gids
    {
      get { return _denied_device_gids; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Top-level container of per-group denial entries. The same group_gid may appear in several
  /// entries, since no lookup or merge is done here.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeniedDeviceList")]
  public class DeniedDeviceList : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// The list is readonly and created with the object, so it is empty rather than null before any
    /// data is read.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GroupDeniedDevices> _denied_device_per_group = new global::System.Collections.Generic.List<GroupDeniedDevices>();
    [global::ProtoBuf.ProtoMember(1, Name=@"denied_device_per_group", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GroupDeniedDevices> denied_device_per_group
    {
      get { return _denied_device_per_group; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }

    /// <summary>
    /// Delegates to protobuf-net, which creates the store for unrecognised fields only when
    /// createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
