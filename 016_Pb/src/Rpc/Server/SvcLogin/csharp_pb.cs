/*
 * Declares protobuf-net message contracts for request and response pairs used by several
 * server-side RPC services, grouped into four namespaces. Every class follows one pattern: private
 * backing fields hold the wire values, and public properties tagged with ProtoMember numbers
 * expose them. Each property setter raises PropertyChanged so bound views can refresh. Optional
 * byte, string and int fields treat a null backing field as absent, and a companion Specified
 * property with private ShouldSerialize/Reset methods lets protobuf-net skip absent fields when
 * writing. Unknown tags read from the wire are kept in a lazily created extension object, so they
 * are not dropped when the message is written again.
 */
namespace Pb.Rpc.Server.SvcLogin {
  /// <summary>
  ///交互协议 kick_login_session_req。
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"LogoutSessionReq")]
  public class LogoutSessionReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Null means field 1 is absent. Any non-null array, including a zero-length one, counts as
    /// present and is written as a length-delimited value.
    /// </summary>
    private byte[] _session_to_logout;
    /// <summary>
    /// Backing store for field 2. Null marks absence. The public getter hides that by returning an
    /// empty string, so presence can only be read through kicking_user_nameSpecified.
    /// </summary>
    private string _kicking_user_name;
    private byte[] _kicking_user_id;
    /// <summary>
    /// Holds wire fields whose tags this class does not declare. It stays null until protobuf-net
    /// requests it with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// A new instance starts with every field null, so serializing it straight away writes no
    /// declared fields.
    /// </summary>
    public LogoutSessionReq() {}
  
    /// <summary>
    ///被登出的会话 id  &lt;br&gt;
    ///取值范围：16 字节。
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"session_to_logout", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] session_to_logout
    {
      get
      {
        // The stored array is handed out by reference, not copied. Changing its bytes through the
        // returned value changes the message without raising PropertyChanged. A null field comes
        // back as null.
        byte[] __pb_session_to_logout = _session_to_logout;
        return __pb_session_to_logout == null ? null : __pb_session_to_logout;
      }

      set
      {
        // Assigning null here also clears presence, because session_to_logoutSpecified reads the
        // same field. PropertyChanged is raised on every assignment, even when the new value
        // equals the old one.
        _session_to_logout = value;
        OnPropertyChanged("session_to_logout");
      }
    }
    /// <summary>
    /// XmlIgnore keeps this flag out of XmlSerializer output, and Browsable(false) hides it from
    /// property grids. It has no storage of its own and is derived entirely from the backing field.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool session_to_logoutSpecified
    {
      get { return _session_to_logout != null; }
      set
      {
        bool shouldExist = value;
        // Acts only when the requested state differs from the current one; a matching request
        // leaves the field untouched. Clearing sets the field to null so tag 1 is skipped on the
        // next write. To make the field present, assign a non-null array to session_to_logout.
        // Unlike the value setter, this setter raises no PropertyChanged.
        if (shouldExist != (this._session_to_logout != null))
             this._session_to_logout = shouldExist ? session_to_logout : (byte[])null;
      }
    }
  
    /// <summary>
    /// protobuf-net finds a ShouldSerialize method by name and writes field 1 only when it returns
    /// true, which happens exactly when the array is non-null.
    /// </summary>
    private bool ShouldSerializesession_to_logout() => session_to_logoutSpecified;
    /// <summary>
    /// This is the matching name-based Reset hook, also recognised by System.ComponentModel. It
    /// returns the member to its absent state by nulling the field.
    /// </summary>
    private void Resetsession_to_logout() => session_to_logoutSpecified = false;
  
    /// <summary>
    ///踢其他登录会话的用户登录名 &lt;br&gt;
    ///取值范围：最大长度64
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"kicking_user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string kicking_user_name
    {
      // A null field reads as "", so callers never get null. However, an explicitly set empty
      // string and an absent value look the same here; only kicking_user_nameSpecified tells them
      // apart. The setter stores any string, including null, without a length check.
      get { return _kicking_user_name ?? ""; }
      set
      {
        _kicking_user_name = value;
        OnPropertyChanged("kicking_user_name");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool kicking_user_nameSpecified
    {
      get { return _kicking_user_name != null; }
      set
      {
        bool shouldExist = value;
        // For a string, the getter yields "" when the field is absent, so setting the flag to true
        // stores an empty string. Example: a new request with kicking_user_nameSpecified = true
        // serializes tag 2 with length 0. Setting the flag to false stores null, and tag 2 is
        // omitted.
        if (shouldExist != (this._kicking_user_name != null))
             this._kicking_user_name = shouldExist ? kicking_user_name : (string)null;
      }
    }
  
    /// <summary>
    /// Field 2 is written whenever the backing string is non-null, including when it is empty.
    /// </summary>
    private bool ShouldSerializekicking_user_name() => kicking_user_nameSpecified;
    private void Resetkicking_user_name() => kicking_user_nameSpecified = false;
  
    /// <summary>
    ///踢其他登录会话的用户 id &lt;br&gt;
    ///取值范围：16 字节。
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"kicking_user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] kicking_user_id
    {
      get
      {
        // This getter behaves like the session_to_logout getter: the stored array is returned by
        // reference, and null means field 3 is absent.
        byte[] __pb_kicking_user_id = _kicking_user_id;
        return __pb_kicking_user_id == null ? null : __pb_kicking_user_id;
      }

      set
      {
        _kicking_user_id = value;
        OnPropertyChanged("kicking_user_id");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool kicking_user_idSpecified
    {
      get { return _kicking_user_id != null; }
      set
      {
        bool shouldExist = value;
        // Clearing nulls the field, so field 3 is dropped on the next write. No PropertyChanged is
        // raised, so bound views are not told about the change.
        if (shouldExist != (this._kicking_user_id != null))
             this._kicking_user_id = shouldExist ? kicking_user_id : (byte[])null;
      }
    }
  
    /// <summary>
    /// Field 3 is serialized only while _kicking_user_id is non-null.
    /// </summary>
    private bool ShouldSerializekicking_user_id() => kicking_user_idSpecified;
    private void Resetkicking_user_id() => kicking_user_idSpecified = false;

    /// <summary>
    /// Raised by every data property setter with the property's wire name, which in this class
    /// matches the C# property name.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        // With no subscribers the event is null, and the method does nothing. It is virtual, so a
        // subclass can intercept or extend notifications.
        if (PropertyChanged != null)
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// This explicit IExtensible implementation is how protobuf-net stores and reads unknown
    /// fields. Extensible.GetExtensionObject creates the container in extensionObject on first use
    /// when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// kick_login_session_rsp
  ///登出会话消息
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"LogoutSessionRsp")]
  public class LogoutSessionRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// This response declares no fields. An instance with no extension data therefore serializes to
    /// zero bytes, and on read only unknown tags land here.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    public LogoutSessionRsp() {}

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  ///交互协议。
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"UpdateSessionLastActiveTimeReq")]
  public class UpdateSessionLastActiveTimeReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Field 1 is the only declared field of this request. It follows the same null-means-absent
    /// rule as the byte fields of LogoutSessionReq.
    /// </summary>
    private byte[] _login_session_id;
    private global::ProtoBuf.IExtension extensionObject;
    public UpdateSessionLastActiveTimeReq() {}
  
    /// <summary>
    ///连接对应的会话 id &lt;br&gt;
    ///取值范围：连接对应的会话 id。
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"login_session_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] login_session_id
    {
      get
      {
        byte[] __pb_login_session_id = _login_session_id;
        // The stored array is returned as-is, so a caller holding it shares the bytes with the
        // message.
        return __pb_login_session_id == null ? null : __pb_login_session_id;
      }

      set
      {
        // Only the reference is stored, so later edits to the caller's array show up in the
        // message and in its serialized form.
        _login_session_id = value;
        OnPropertyChanged("login_session_id");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool login_session_idSpecified
    {
      get { return _login_session_id != null; }
      set
      {
        bool shouldExist = value;
        // Turning presence off nulls the field. Turning it on while absent keeps whatever the
        // getter returns, so assign an array to login_session_id to include tag 1.
        if (shouldExist != (this._login_session_id != null))
             this._login_session_id = shouldExist ? login_session_id : (byte[])null;
      }
    }
  
    /// <summary>
    /// Tag 1 is written only while _login_session_id is non-null.
    /// </summary>
    private bool ShouldSerializelogin_session_id() => login_session_idSpecified;
    private void Resetlogin_session_id() => login_session_idSpecified = false;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// update_session_last_active_time_rsp
  ///更新会话的最近活跃时间消息
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"UpdateSessionLastActiveTimeRsp")]
  public class UpdateSessionLastActiveTimeRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// This response declares no fields. Any content it carries on the wire is unknown tags, kept
    /// through the extension object.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    public UpdateSessionLastActiveTimeRsp() {}

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}

namespace Pb.Rpc.Server.SvcFocusAttention {
  /// <summary>
  ///交互请求： activation_req
  ///激活会话。
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ActivationReq")]
  public class ActivationReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Null means tag 1 is absent from the activation request. A non-null array is written as-is,
    /// whatever its length.
    /// </summary>
    private byte[] _session_id;
    private global::ProtoBuf.IExtension extensionObject;
    public ActivationReq() {}
  
    /// <summary>
    ///会话 id &lt;br&gt;
    ///取值范围：16字节。
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"session_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] session_id
    {
      get
      {
        byte[] __pb_session_id = _session_id;
        // Returns the stored reference. Edits to the returned array change the request without a
        // PropertyChanged notification.
        return __pb_session_id == null ? null : __pb_session_id;
      }

      set
      {
        // Setting null clears presence as well, because session_idSpecified reads this same field.
        _session_id = value;
        OnPropertyChanged("session_id");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool session_idSpecified
    {
      get { return _session_id != null; }
      set
      {
        bool shouldExist = value;
        // This setter changes the field only on a state change. Clearing drops tag 1, and presence
        // is normally established by assigning session_id.
        if (shouldExist != (this._session_id != null))
             this._session_id = shouldExist ? session_id : (byte[])null;
      }
    }
  
    /// <summary>
    /// protobuf-net writes tag 1 only when this method returns true, which happens when _session_id
    /// is non-null.
    /// </summary>
    private bool ShouldSerializesession_id() => session_idSpecified;
    private void Resetsession_id() => session_idSpecified = false;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  ///激活会话响应。
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ActivationRsp")]
  public class ActivationRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// The field is nullable so that an unset error (null) stays distinct from an explicit 0, even
    /// though both read as 0 through error.
    /// </summary>
    private int? _error;
    private global::ProtoBuf.IExtension extensionObject;
    public ActivationRsp() {}
  
    /// <summary>
    /// TwosComplement writes the int as a plain varint. Small non-negative codes take one or two
    /// bytes, while a negative code such as -1 is sign-extended to 64 bits and takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int error
    {
      // Absent reads as default(int), which is 0. A check such as error == 0 therefore cannot tell
      // a reported zero from a missing field; use errorSpecified for that.
      get { return _error ?? default(int); }
      set
      {
        // Any assignment, including 0, makes the field present, so tag 1 is then written.
        _error = value;
        OnPropertyChanged("error");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool errorSpecified
    {
      get { return _error != null; }
      set
      {
        bool shouldExist = value;
        // Setting the flag to true while the field is absent stores the getter's 0 explicitly;
        // setting it to false nulls the field. Example: new ActivationRsp { errorSpecified = true
        // } serializes tag 1 with value 0, while a fresh instance writes nothing.
        if (shouldExist != (this._error != null))
             this._error = shouldExist ? error : (int?)null;
      }
    }
  
    /// <summary>
    /// Tag 1 is written exactly when _error holds a value.
    /// </summary>
    private bool ShouldSerializeerror() => errorSpecified;
    /// <summary>
    /// Resetting returns error to the absent state, after which it reads as 0 again.
    /// </summary>
    private void Reseterror() => errorSpecified = false;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  ///交互请求： deactivation_req
  ///解除激活会话请求
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"DeactivationReq")]
  public class DeactivationReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// This request has the same single-field layout as ActivationReq: optional bytes at tag 1,
    /// with null meaning absent.
    /// </summary>
    private byte[] _session_id;
    private global::ProtoBuf.IExtension extensionObject;
    public DeactivationReq() {}
  
    /// <summary>
    ///会话 id &lt;br&gt;
    ///取值范围：16 字节。
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"session_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] session_id
    {
      get
      {
        byte[] __pb_session_id = _session_id;
        // Returns the stored array by reference, or null when tag 1 is absent.
        return __pb_session_id == null ? null : __pb_session_id;
      }

      set
      {
        _session_id = value;
        OnPropertyChanged("session_id");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool session_idSpecified
    {
      get { return _session_id != null; }
      set
      {
        bool shouldExist = value;
        // This setter changes the field only when the requested presence differs from the current
        // one.
        if (shouldExist != (this._session_id != null))
             this._session_id = shouldExist ? session_id : (byte[])null;
      }
    }
  
    private bool ShouldSerializesession_id() => session_idSpecified;
    private void Resetsession_id() => session_idSpecified = false;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  ///解除激活会话响应。
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"DeactivationRsp")]
  public class DeactivationRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// This field follows the same layout as ActivationRsp.error: a nullable int at tag 1, written
    /// as a varint.
    /// </summary>
    private int? _error;
    private global::ProtoBuf.IExtension extensionObject;
    public DeactivationRsp() {}
  
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int error
    {
      // Missing and explicit zero both read as 0; errorSpecified distinguishes them.
      get { return _error ?? default(int); }
      set
      {
        _error = value;
        OnPropertyChanged("error");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool errorSpecified
    {
      get { return _error != null; }
      set
      {
        bool shouldExist = value;
        // Setting the flag to true while absent stores 0 explicitly; setting it to false nulls the
        // field so tag 1 is omitted.
        if (shouldExist != (this._error != null))
             this._error = shouldExist ? error : (int?)null;
      }
    }
  
    private bool ShouldSerializeerror() => errorSpecified;
    private void Reseterror() => errorSpecified = false;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}

namespace Pb.Rpc.Server.SvcExternalAnalytics {
  /// <summary>
  /// 外部图片统计 obj 信息转发请求报文
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ForwardGenerateAppearanceInfoReq")]
  public class ForwardGenerateAppearanceInfoReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// This wrapper holds a message defined in Pb.Rpc.SvcExternalAnalytics as nested field 1. The
    /// inner message's contents are serialized by its own contract.
    /// </summary>
    private global::Pb.Rpc.SvcExternalAnalytics.GenerateAppearanceInfoReq _request;
    private global::ProtoBuf.IExtension extensionObject;
    public ForwardGenerateAppearanceInfoReq() {}
  
    /// <summary>
    /// Message-typed members have no Specified pair: null is the absent state, and
    /// DefaultValue(null) marks null as the value that needs no output.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Rpc.SvcExternalAnalytics.GenerateAppearanceInfoReq request
    {
      // The nested object is returned by reference, so edits to its properties do not raise
      // PropertyChanged on this wrapper.
      get { return _request; }
      set
      {
        _request = value;
        OnPropertyChanged("request");
      }
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// 外部图片统计 obj 信息转发响应报文
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ForwardGenerateAppearanceInfoRsp")]
  public class ForwardGenerateAppearanceInfoRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// This field holds the nested response at tag 1. A null value means the wrapper carries no
    /// response.
    /// </summary>
    private global::Pb.Rpc.SvcExternalAnalytics.GenerateAppearanceInfoRsp _response;
    private global::ProtoBuf.IExtension extensionObject;
    public ForwardGenerateAppearanceInfoRsp() {}
  
    /// <summary>
    /// Like request in ForwardGenerateAppearanceInfoReq, this member uses null for absence instead
    /// of a Specified flag.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Rpc.SvcExternalAnalytics.GenerateAppearanceInfoRsp response
    {
      get { return _response; }
      set
      {
        // Only replacing the whole nested object raises PropertyChanged here; changes inside it do
        // not.
        _response = value;
        OnPropertyChanged("response");
      }
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}

namespace Pb.Rpc.Server.SvcDirectory {

  /// <summary>
  ///                                  前台请求
  ///
  ///浏览目录中的对象前，前台先发送浏览目录对象请求
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ViewOpenReq")]
  public class ViewOpenReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// This request carries three optional fields: two byte ids at tags 1 and 2 and a nested
    /// ViewOpenParams at tag 3. Each one may be absent independently.
    /// </summary>
    private byte[] _view_id;
    private byte[] _session_id;
    private global::Pb.CmnSys.Directory.ViewOpenParams _params;
    private global::ProtoBuf.IExtension extensionObject;
    public ViewOpenReq() {}
  
    /// <summary>
    /// Tag 1 holds view_id. Null means absent, and any non-null array is written as-is.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"view_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] view_id
    {
      get
      {
        byte[] __pb_view_id = _view_id;
        return __pb_view_id == null ? null : __pb_view_id;
      }

      set
      {
        _view_id = value;
        OnPropertyChanged("view_id");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool view_idSpecified
    {
      get { return _view_id != null; }
      set
      {
        bool shouldExist = value;
        // This setter changes the field only on a state change. Clearing nulls view_id, so tag 1
        // is skipped.
        if (shouldExist != (this._view_id != null))
             this._view_id = shouldExist ? view_id : (byte[])null;
      }
    }
  
    private bool ShouldSerializeview_id() => view_idSpecified;
    private void Resetview_id() => view_idSpecified = false;
  
    /// <summary>
    /// Tag 2 holds session_id. It is independent of view_id, so either one can be present alone.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"session_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] session_id
    {
      get
      {
        byte[] __pb_session_id = _session_id;
        return __pb_session_id == null ? null : __pb_session_id;
      }

      set
      {
        _session_id = value;
        OnPropertyChanged("session_id");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool session_idSpecified
    {
      get { return _session_id != null; }
      set
      {
        bool shouldExist = value;
        // Clearing nulls the field so tag 2 is skipped; to include it, assign an array to
        // session_id.
        if (shouldExist != (this._session_id != null))
             this._session_id = shouldExist ? session_id : (byte[])null;
      }
    }
  
    private bool ShouldSerializesession_id() => session_idSpecified;
    private void Resetsession_id() => session_idSpecified = false;
  
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"params", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.CmnSys.Directory.ViewOpenParams @params
    {
      // Returns the nested object by reference. Null means tag 3 is absent and nothing is written
      // for it.
      get { return _params; }
      set
      {
        _params = value;
        OnPropertyChanged("params");
      }
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  ///响应为无扩展字段
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ViewOpenRsp")]
  public class ViewOpenRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// This response declares no fields, so only unknown tags kept in the extension object can give
    /// it wire content.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    public ViewOpenRsp() {}

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// ViewRequestReq
  ///目录对象索取请求
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ViewRequestReq")]
  public class ViewRequestReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// This request pairs the view_id at tag 1 with a nested ViewRequestParams at tag 2.
    /// </summary>
    private byte[] _view_id;
    private global::Pb.CmnSys.Directory.ViewRequestParams _params;
    private global::ProtoBuf.IExtension extensionObject;
    public ViewRequestReq() {}
  
    /// <summary>
    ///目录浏览会话 id，一个完整的目录浏览流程中，保持相同。
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"view_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] view_id
    {
      get
      {
        byte[] __pb_view_id = _view_id;
        return __pb_view_id == null ? null : __pb_view_id;
      }

      set
      {
        _view_id = value;
        OnPropertyChanged("view_id");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool view_idSpecified
    {
      // Presence depends only on whether the array is non-null. An empty array still counts as
      // present.
      get { return _view_id != null; }
      set
      {
        bool shouldExist = value;
        if (shouldExist != (this._view_id != null))
             this._view_id = shouldExist ? view_id : (byte[])null;
      }
    }
  
    private bool ShouldSerializeview_id() => view_idSpecified;
    private void Resetview_id() => view_idSpecified = false;
  
    /// <summary>
    /// Null means tag 2 is absent. There is no Specified pair because a message-typed field uses
    /// null for absence.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"params", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.CmnSys.Directory.ViewRequestParams @params
    {
      get { return _params; }
      set
      {
        _params = value;
        OnPropertyChanged("params");
      }
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// 目录请求响应
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ViewRequestRsp")]
  public class ViewRequestRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// This field holds the nested ViewRequestResult at tag 1. Null means the response carries no
    /// result.
    /// </summary>
    private global::Pb.CmnSys.Directory.ViewRequestResult _result;
    private global::ProtoBuf.IExtension extensionObject;
    public ViewRequestRsp() {}
  
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.CmnSys.Directory.ViewRequestResult result
    {
      // The nested object is returned by reference, and edits inside it do not notify this
      // object's subscribers.
      get { return _result; }
      set
      {
        _result = value;
        OnPropertyChanged("result");
      }
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// ViewRevertReq
  ///目录对象回退请求
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ViewRevertReq")]
  public class ViewRevertReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// view_id is the only declared field of this request, stored with the same null-means-absent
    /// rule.
    /// </summary>
    private byte[] _view_id;
    private global::ProtoBuf.IExtension extensionObject;
    public ViewRevertReq() {}
  
    /// <summary>
    ///目录浏览会话 id，一个完整的目录浏览流程中，保持相同。
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"view_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] view_id
    {
      get
      {
        byte[] __pb_view_id = _view_id;
        return __pb_view_id == null ? null : __pb_view_id;
      }

      set
      {
        _view_id = value;
        OnPropertyChanged("view_id");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool view_idSpecified
    {
      get { return _view_id != null; }
      set
      {
        bool shouldExist = value;
        // Clearing presence nulls view_id, so the request then serializes to no declared fields.
        if (shouldExist != (this._view_id != null))
             this._view_id = shouldExist ? view_id : (byte[])null;
      }
    }
  
    private bool ShouldSerializeview_id() => view_idSpecified;
    private void Resetview_id() => view_idSpecified = false;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  ///响应为无扩展字段
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ViewRevertRsp")]
  public class ViewRevertRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// This response declares no fields. An instance with no extension data serializes to zero
    /// bytes.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    public ViewRevertRsp() {}

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// ViewCloseReq
  ///客户端关闭浏览目录对象的结束命令
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ViewCloseReq")]
  public class ViewCloseReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// view_id is the only declared field of this request. Null means tag 1 is left out.
    /// </summary>
    private byte[] _view_id;
    private global::ProtoBuf.IExtension extensionObject;
    public ViewCloseReq() {}
  
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"view_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] view_id
    {
      get
      {
        byte[] __pb_view_id = _view_id;
        // The stored array is returned by reference; null means tag 1 is absent.
        return __pb_view_id == null ? null : __pb_view_id;
      }

      set
      {
        _view_id = value;
        OnPropertyChanged("view_id");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool view_idSpecified
    {
      get { return _view_id != null; }
      set
      {
        bool shouldExist = value;
        // The state changes only when the requested presence differs from the current one. This
        // setter raises no PropertyChanged.
        if (shouldExist != (this._view_id != null))
             this._view_id = shouldExist ? view_id : (byte[])null;
      }
    }
  
    private bool ShouldSerializeview_id() => view_idSpecified;
    private void Resetview_id() => view_idSpecified = false;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  ///响应为无扩展字段
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ViewCloseRsp")]
  public class ViewCloseRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// This response declares no fields, so unknown tags kept here are its only possible content.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    public ViewCloseRsp() {}

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// protobuf-net calls this to read or store unknown fields. The container is created in
    /// extensionObject on first use when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
