/*
 * Defines the protobuf-net message contracts for the access-control RPC client, with a small echo
 * request/response pair in a second namespace. Each class maps properties to protobuf field
 * numbers. Optional scalar and string fields sit in nullable backing fields, so an unset field can
 * be told apart from one explicitly set to its default, and protobuf-net consults the
 * ShouldSerialize/Reset pairs to decide what to write. Every property setter raises
 * PropertyChanged, while the *Specified flags change presence without raising it. Fields read from
 * the wire but not declared here are kept in each class's extension object, so they survive a
 * read-then-write round trip.
 */
namespace Pb.Rpc.Client.SvcAccessControl {
  /// <summary>
  /// Carries one optional string in field 1. The contract name serves protobuf-net's schema naming;
  /// the wire bytes hold only field numbers and values.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetUserByUserNameReq")]
  public class GetUserByUserNameReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    /// <summary>
    /// Null here means the field was never set or was cleared. This null is the presence marker
    /// that both the Specified property and ShouldSerialize read.
    /// </summary>
    private string _user_name;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_name {
      // Reading never yields null: an absent name reads as an empty string. Callers cannot tell
      // absent from empty through this getter and must check user_nameSpecified.
      get { return _user_name ?? ""; }
      // Any assignment raises PropertyChanged, even one with the same value. Assigning a string,
      // even an empty one, marks the field present; assigning null clears presence.
      set { _user_name = value; OnPropertyChanged("user_name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_nameSpecified {
      get { return _user_name != null; }
      // The test value == (_user_name == null) is true only when the call would flip the state, so
      // redundant sets do nothing. Example: absent, set true, so true == true and the getter's ""
      // is stored and will be written. Set true again: true == false, so nothing happens. No
      // PropertyChanged is raised on this path.
      set { if (value == (_user_name == null)) _user_name = value ? this.user_name : (string)null; }
    }
    /// <summary>
    /// protobuf-net finds this method by naming convention before writing field 1; returning false
    /// leaves the field out of the output entirely.
    /// </summary>
    private bool ShouldSerializeuser_name() { return user_nameSpecified; }
    /// <summary>
    /// Routes through the Specified setter, so the field returns to absent (null) rather than to an
    /// empty string.
    /// </summary>
    private void Resetuser_name() { user_nameSpecified = false; }
    /// <summary>
    /// Holds fields read from the wire that this contract does not declare. GetExtensionObject
    /// allocates it lazily, and it is written back on serialize.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    #region INotifyPropertyChanged Members
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Raised synchronously on the setter's thread, after the backing field is updated, so handlers
    /// already see the new value.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    #endregion
    /// <summary>
    /// Explicit interface member used by protobuf-net. With createIfMissing true the Extensible
    /// helper allocates extensionObject on first need; with false it returns the existing object or
    /// null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Response with one nested message in field 1. It has no Specified flag because a null reference
  /// already means absent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetUserByUserNameRsp")]
  public class GetUserByUserNameRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    private Pb.CmnSys.AccessControl.AccessControlUser _user;
    /// <summary>
    /// Nested messages are written length-prefixed, and a null value is skipped. DefaultValue(null)
    /// tells component-model tools that null is the reset state.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.AccessControl.AccessControlUser user
    {
      // Returns null when the response carried no user, so callers must null-check.
      get { return _user; }
      set { _user = value; OnPropertyChanged("user"); }
    }
    private global::ProtoBuf.IExtension extensionObject;
    #region INotifyPropertyChanged Members
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    #endregion
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Query plus paging: three optional fields numbered 1 to 3, each with its own presence flag, so
  /// any subset can be sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetUsersByQueryReq")]
  public class GetUsersByQueryReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    private string _query;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"query", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string query {
      // An absent query reads as an empty string, as with user_name above.
      get { return _query ?? ""; }
      set { _query = value; OnPropertyChanged("query"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool querySpecified {
      get { return _query != null; }
      set { if (value == (_query == null)) _query = value ? this.query : (string)null; }
    }
    private bool ShouldSerializequery() { return querySpecified; }
    private void Resetquery() { querySpecified = false; }

    /// <summary>
    /// Nullable so that an explicit page 0 differs from no page at all; the int getter hides that
    /// difference.
    /// </summary>
    private int? _page_number;
    /// <summary>
    /// TwosComplement writes a plain varint: 5 takes one byte, but a negative number such as -1 is
    /// sign-extended to ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"page_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int page_number
    {
      // An absent page number reads as 0.
      get { return _page_number ?? default(int); }
      set { _page_number = value; OnPropertyChanged("page_number"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool page_numberSpecified
    {
      get { return _page_number != null; }
      // Example: with page_number absent, setting page_numberSpecified to true stores the default
      // 0, and an explicit 0 is written. Setting it to false afterwards puts null back.
      set { if (value == (_page_number == null)) _page_number = value ? this.page_number : (int?)null; }
    }
    private bool ShouldSerializepage_number() { return page_numberSpecified; }
    private void Resetpage_number() { page_numberSpecified = false; }

    /// <summary>
    /// Same presence rules as page_number. An unset page_size reads as 0, so check
    /// page_sizeSpecified before treating 0 as a requested size.
    /// </summary>
    private int? _page_size;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"page_size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int page_size
    {
      get { return _page_size ?? default(int); }
      set { _page_size = value; OnPropertyChanged("page_size"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool page_sizeSpecified
    {
      get { return _page_size != null; }
      // Toggling presence here does not raise PropertyChanged, unlike assigning page_size.
      set { if (value == (_page_size == null)) _page_size = value ? this.page_size : (int?)null; }
    }
    private bool ShouldSerializepage_size() { return page_sizeSpecified; }
    private void Resetpage_size() { page_sizeSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    #region INotifyPropertyChanged Members
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    #endregion
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Response carrying a repeated field 1 of nested user messages, written in list order.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetUsersByQueryRsp")]
  public class GetUsersByQueryRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    /// <summary>
    /// Readonly and created up front, so users is never null and a response with no users yields an
    /// empty list. Because the property has no setter, protobuf-net adds to this same instance
    /// during deserialization.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.AccessControl.AccessControlUser> _users = new global::System.Collections.Generic.List<Pb.CmnSys.AccessControl.AccessControlUser>();
    /// <summary>
    /// There is no Specified pair: a repeated field's presence is its element count, and zero
    /// elements write nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"users", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Pb.CmnSys.AccessControl.AccessControlUser> users
    {
      // Only the list reference is exposed. Add, Remove or Clear on it do not raise
      // PropertyChanged.
      get { return _users; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    #region INotifyPropertyChanged Members
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    #endregion
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Three independently optional fields: a string name, a nested password message and a bool flag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CheckAuthenticationReq")]
  public class CheckAuthenticationReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    private string _user_name;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_name {
      get { return _user_name ?? ""; }
      set { _user_name = value; OnPropertyChanged("user_name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_nameSpecified {
      get { return _user_name != null; }
      // Same toggle rule as in GetUserByUserNameReq: true on absent stores "", false clears, and
      // repeated calls do nothing.
      set { if (value == (_user_name == null)) _user_name = value ? this.user_name : (string)null; }
    }
    private bool ShouldSerializeuser_name() { return user_nameSpecified; }
    private void Resetuser_name() { user_nameSpecified = false; }

    /// <summary>
    /// Held as a nested message rather than a plain string. Null means no password field is sent.
    /// </summary>
    private Pb.Eagle.SecureString _password;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Eagle.SecureString password
    {
      get { return _password; }
      set { _password = value; OnPropertyChanged("password"); }
    }
    /// <summary>
    /// bool? so that an explicit false can be told apart from no value; the bool getter reports
    /// both as false.
    /// </summary>
    private bool? _authenticate_only;
    /// <summary>
    /// Bools go out as a one-byte varint, 0 or 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"authenticate_only", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool authenticate_only
    {
      get { return _authenticate_only ?? default(bool); }
      set { _authenticate_only = value; OnPropertyChanged("authenticate_only"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool authenticate_onlySpecified
    {
      get { return _authenticate_only != null; }
      // Setting authenticate_onlySpecified to true while absent pins false explicitly, so false is
      // written. Setting it to false drops the field.
      set { if (value == (_authenticate_only == null)) _authenticate_only = value ? this.authenticate_only : (bool?)null; }
    }
    private bool ShouldSerializeauthenticate_only() { return authenticate_onlySpecified; }
    private void Resetauthenticate_only() { authenticate_onlySpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    #region INotifyPropertyChanged Members
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    #endregion
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Response holding one nested login_info. A null value after reading means the field was not in
  /// the message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CheckAuthenticationRsp")]
  public class CheckAuthenticationRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    private Pb.CmnSys.AccessControl.LoginInfo _login_info;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"login_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.AccessControl.LoginInfo login_info
    {
      get { return _login_info; }
      set { _login_info = value; OnPropertyChanged("login_info"); }
    }
    private global::ProtoBuf.IExtension extensionObject;
    #region INotifyPropertyChanged Members
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    #endregion
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Identifies its target through a nested id message in field 1. An unset id is null and is not
  /// written.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SubscribeDoorEventsReq")]
  public class SubscribeDoorEventsReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    private Pb.CmnSys.AccessControl.AccessControlId _door_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"door_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.AccessControl.AccessControlId door_id
    {
      get { return _door_id; }
      set { _door_id = value; OnPropertyChanged("door_id"); }
    }
    private global::ProtoBuf.IExtension extensionObject;
    #region INotifyPropertyChanged Members
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    #endregion
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields. A serialized instance is empty unless unknown fields were captured in the
  /// extension object on read.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SubscribeDoorEventsRsp")]
  public class SubscribeDoorEventsRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    private global::ProtoBuf.IExtension extensionObject;
    #region INotifyPropertyChanged Members
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    #endregion
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same shape as the subscribe request: one nested id in field 1, null when absent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnsubscribeDoorEventsReq")]
  public class UnsubscribeDoorEventsReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    private Pb.CmnSys.AccessControl.AccessControlId _door_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"door_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.AccessControl.AccessControlId door_id
    {
      get { return _door_id; }
      set { _door_id = value; OnPropertyChanged("door_id"); }
    }
    private global::ProtoBuf.IExtension extensionObject;
    #region INotifyPropertyChanged Members
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    #endregion
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Empty acknowledgment like SubscribeDoorEventsRsp. Any fields it reads go to the extension
  /// object.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnsubscribeDoorEventsRsp")]
  public class UnsubscribeDoorEventsRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    private global::ProtoBuf.IExtension extensionObject;
    #region INotifyPropertyChanged Members
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    #endregion
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A nested id plus optional unsigned width and height in fields 2 and 3, each with separate
  /// presence.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetIdentityPhotoReq")]
  public class GetIdentityPhotoReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    private Pb.CmnSys.AccessControl.AccessControlId _identity_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"identity_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.AccessControl.AccessControlId identity_id
    {
      get { return _identity_id; }
      set { _identity_id = value; OnPropertyChanged("identity_id"); }
    }
    private uint? _width;
    /// <summary>
    /// A uint with TwosComplement is written as an unsigned varint. Values up to 127 fit in one
    /// byte, and uint.MaxValue takes five.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"width", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint width
    {
      // An unset width reads as 0; check widthSpecified to tell an omitted size from an explicit
      // 0.
      get { return _width ?? default(uint); }
      set { _width = value; OnPropertyChanged("width"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool widthSpecified
    {
      get { return _width != null; }
      set { if (value == (_width == null)) _width = value ? this.width : (uint?)null; }
    }
    private bool ShouldSerializewidth() { return widthSpecified; }
    private void Resetwidth() { widthSpecified = false; }

    private uint? _height;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"height", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint height
    {
      get { return _height ?? default(uint); }
      set { _height = value; OnPropertyChanged("height"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool heightSpecified
    {
      get { return _height != null; }
      // Same toggle rule as width: true on absent stores 0 explicitly, false clears.
      set { if (value == (_height == null)) _height = value ? this.height : (uint?)null; }
    }
    private bool ShouldSerializeheight() { return heightSpecified; }
    private void Resetheight() { heightSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    #region INotifyPropertyChanged Members
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    #endregion
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single optional byte array in field 1, written as a length-prefixed block.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetIdentityPhotoRsp")]
  public class GetIdentityPhotoRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    private byte[] _profile_photo;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"profile_photo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] profile_photo
    {
      // Returns the stored array itself, or null when absent. Changing the array's contents does
      // not raise PropertyChanged.
      get { return _profile_photo ?? null; }
      set { _profile_photo = value; OnPropertyChanged("profile_photo"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool profile_photoSpecified
    {
      get { return _profile_photo != null; }
      // Unlike the string and numeric flags, this one stays false when set to true on an absent
      // field. Trace: value true and _profile_photo null give true == true, so the getter's null
      // is stored and the field stays absent. Assign an array instead to make it present.
      set { if (value == (_profile_photo == null)) _profile_photo = value ? this.profile_photo : (byte[])null; }
    }
    /// <summary>
    /// An empty array is non-null, so it is still written, as a zero-length field.
    /// </summary>
    private bool ShouldSerializeprofile_photo() { return profile_photoSpecified; }
    private void Resetprofile_photo() { profile_photoSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    #region INotifyPropertyChanged Members
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    #endregion
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Three optional fields, each with its own presence marker: a raw byte id, an enabled flag and a
  /// signed ordering value.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateElectionDataReq")]
  public class UpdateElectionDataReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    private byte[] _target_server_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"target_server_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] target_server_id
    {
      // Returns the stored array as is; null means absent.
      get { return _target_server_id ?? null; }
      set { _target_server_id = value; OnPropertyChanged("target_server_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool target_server_idSpecified
    {
      get { return _target_server_id != null; }
      // As with profile_photo, setting this flag to true while no array is held leaves it null and
      // the field absent.
      set { if (value == (_target_server_id == null)) _target_server_id = value ? this.target_server_id : (byte[])null; }
    }
    private bool ShouldSerializetarget_server_id() { return target_server_idSpecified; }
    private void Resettarget_server_id() { target_server_idSpecified = false; }

    /// <summary>
    /// An explicit false differs from no value only through enabledSpecified.
    /// </summary>
    private bool? _enabled;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"enabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool enabled
    {
      get { return _enabled ?? default(bool); }
      set { _enabled = value; OnPropertyChanged("enabled"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool enabledSpecified
    {
      get { return _enabled != null; }
      set { if (value == (_enabled == null)) _enabled = value ? this.enabled : (bool?)null; }
    }
    private bool ShouldSerializeenabled() { return enabledSpecified; }
    private void Resetenabled() { enabledSpecified = false; }

    private long? _ordering_value;
    /// <summary>
    /// ZigZag maps signed values to unsigned before varint encoding: 0 becomes 0, -1 becomes 1, 1
    /// becomes 2 and -2 becomes 3. Small negatives therefore stay at one byte instead of the ten
    /// bytes TwosComplement would use.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ordering_value", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long ordering_value
    {
      // An unset ordering value reads as 0.
      get { return _ordering_value ?? default(long); }
      set { _ordering_value = value; OnPropertyChanged("ordering_value"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ordering_valueSpecified
    {
      get { return _ordering_value != null; }
      // Setting true while absent stores 0 explicitly. ordering_valueSpecified then reports true,
      // and 0 is written.
      set { if (value == (_ordering_value == null)) _ordering_value = value ? this.ordering_value : (long?)null; }
    }
    private bool ShouldSerializeordering_value() { return ordering_valueSpecified; }
    private void Resetordering_value() { ordering_valueSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    #region INotifyPropertyChanged Members
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    #endregion
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields, so only captured unknown fields are ever written.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateElectionDataRsp")]
  public class UpdateElectionDataRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    private global::ProtoBuf.IExtension extensionObject;
    #region INotifyPropertyChanged Members
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    #endregion
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
namespace Pb.Rpc.TestRpcRetry {
  /// <summary>
  /// A single optional int num in field 1. The response below has the same shape.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EchoReq")]
  public class EchoReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    private int? _num;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int num {
      // An unset num reads as 0; numSpecified tells it apart from an explicit 0.
      get { return _num ?? default(int); }
      // With TwosComplement, a negative num is written as ten bytes.
      set { _num = value; OnPropertyChanged("num"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool numSpecified {
      get { return _num != null; }
      set { if (value == (_num == null)) _num = value ? this.num : (int?)null; }
    }
    private bool ShouldSerializenum() { return numSpecified; }
    private void Resetnum() { numSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    #region INotifyPropertyChanged Members
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    #endregion
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Mirrors EchoReq field for field. Copying num across always marks it present, so an absent
  /// value has to be carried over through numSpecified instead.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EchoRsp")]
  public class EchoRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    private int? _num;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int num {
      get { return _num ?? default(int); }
      set { _num = value; OnPropertyChanged("num"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool numSpecified {
      get { return _num != null; }
      // Same toggle as the request: true on absent stores 0, false clears, and repeated calls do
      // nothing.
      set { if (value == (_num == null)) _num = value ? this.num : (int?)null; }
    }
    private bool ShouldSerializenum() { return numSpecified; }
    private void Resetnum() { numSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    #region INotifyPropertyChanged Members
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    #endregion
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
