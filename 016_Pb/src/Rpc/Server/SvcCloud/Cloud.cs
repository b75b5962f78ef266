/*
 * Holds the request and response messages for claim, unclaim, anonymous claim, claim status update
 * and connection update calls as protobuf-net contracts. Requests carry optional strings or a byte
 * array, and every response except UnclaimRsp carries one optional int error code. Each optional
 * field keeps a nullable backing field so that an absent value can be told apart from an empty
 * one. The public getter substitutes a default, the Specified flag and ShouldSerialize method
 * report whether the field is set, and only set fields are written. Value setters raise
 * PropertyChanged, and unknown wire fields are kept in a lazily created extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace Pb.Rpc.Server.SvcCloud {
  /// <summary>
  /// Request with two independent optional strings in fields 1 and 2; either, both or neither may
  /// be sent.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"ClaimReq")]
  public class ClaimReq : IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Null means field 1 is absent; presence is decided by this backing field, not by the public
    /// getter, which never returns null.
    /// </summary>
    private string _cloud_token = null;
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool cloud_tokenSpecified
    {
      get { return _cloud_token != null; }
      // Acts only when the requested flag differs from the current state. From unset, setting true
      // stores the getter's "" so the field becomes present and empty. From set, setting false
      // clears it to null. Setting true on a field already holding "abc" leaves "abc" in place. No
      // PropertyChanged is raised here.
      set { if (value == (_cloud_token == null)) _cloud_token = value ? cloud_token : (string)null; }
    }
    /// <summary>
    /// Uses the ShouldSerialize naming pattern that protobuf-net checks, so an unset token is left
    /// out of the output rather than written as an empty string.
    /// </summary>
    private bool ShouldSerializecloud_token() { return cloud_tokenSpecified; }
    /// <summary>
    /// Uses the Reset naming pattern and returns the field to absent through the Specified setter.
    /// </summary>
    private void Resetcloud_token() { cloud_tokenSpecified = false; }

    /// <summary>
    /// Field number 1 and the string wire type form the contract with the peer; renumbering would
    /// make existing encoded messages decode into the wrong field.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"cloud_token", DataFormat = DataFormat.Default)]
    public string cloud_token
    {
      // Reads as "" when absent; only cloud_tokenSpecified separates an absent token from an
      // explicit empty one.
      get { return _cloud_token ?? ""; }
      // Assigning null unsets the field and still raises PropertyChanged.
      set { _cloud_token = value; OnPropertyChanged("cloud_token"); }
    }
    private string _login_session_token = null;
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool login_session_tokenSpecified
    {
      get { return _login_session_token != null; }
      set { if (value == (_login_session_token == null)) _login_session_token = value ? login_session_token : (string)null; }
    }
    private bool ShouldSerializelogin_session_token() { return login_session_tokenSpecified; }
    private void Resetlogin_session_token() { login_session_tokenSpecified = false; }

    [ProtoMember(2, IsRequired = false, Name=@"login_session_token", DataFormat = DataFormat.Default)]
    public string login_session_token
    {
      get { return _login_session_token ?? ""; }
      set { _login_session_token = value; OnPropertyChanged("login_session_token"); }
    }

    /// <summary>
    /// Raised only by value property setters; toggling a Specified flag changes the stored value
    /// without notification.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(String propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Keeps fields this contract does not define so they survive a decode and re-encode;
    /// protobuf-net creates it only when it asks with createIfMissing true.
    /// </summary>
    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Response holding one optional error code in field 1.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"ClaimRsp")]
  public class ClaimRsp : IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Null means no code was sent. The getter then reports 0, so only errorSpecified tells an
    /// absent code from an explicit 0.
    /// </summary>
    private int? _error = null;
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool errorSpecified
    {
      get { return _error != null; }
      // From unset, setting true stores 0 and makes an explicit zero code present; setting false
      // clears it.
      set { if (value == (_error == null)) _error = value ? error : (int?)null; }
    }
    private bool ShouldSerializeerror() { return errorSpecified; }
    private void Reseterror() { errorSpecified = false; }

    /// <summary>
    /// TwosComplement writes the int as a plain varint. A code such as 3 takes one byte, while any
    /// negative code such as -1 is sign-extended and takes ten bytes.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"error", DataFormat = DataFormat.TwosComplement)]
    public int error
    {
      get { return _error ?? default(int); }
      set { _error = value; OnPropertyChanged("error"); }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(String propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Carries only the session token, under field number 2, the same number that field has in
  /// ClaimReq; field 1 is unused in this message.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"UnclaimReq")]
  public class UnclaimReq : IExtensible, INotifyPropertyChanged
  {
    private string _login_session_token = null;
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool login_session_tokenSpecified
    {
      get { return _login_session_token != null; }
      set { if (value == (_login_session_token == null)) _login_session_token = value ? login_session_token : (string)null; }
    }
    private bool ShouldSerializelogin_session_token() { return login_session_tokenSpecified; }
    private void Resetlogin_session_token() { login_session_tokenSpecified = false; }

    [ProtoMember(2, IsRequired = false, Name=@"login_session_token", DataFormat = DataFormat.Default)]
    public string login_session_token
    {
      get { return _login_session_token ?? ""; }
      set { _login_session_token = value; OnPropertyChanged("login_session_token"); }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(String propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Has no fields of its own, so an encoded instance is empty apart from any unknown fields held
  /// in the extension object.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"UnclaimRsp")]
  public class UnclaimRsp : IExtensible, INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(String propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Request with an email string, a raw byte id and a session token as fields 1 to 3, each tracked
  /// for presence separately.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"AnonymousClaimReq")]
  public class AnonymousClaimReq : IExtensible, INotifyPropertyChanged
  {
    private string _email_address = null;
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool email_addressSpecified
    {
      get { return _email_address != null; }
      set { if (value == (_email_address == null)) _email_address = value ? email_address : (string)null; }
    }
    private bool ShouldSerializeemail_address() { return email_addressSpecified; }
    private void Resetemail_address() { email_addressSpecified = false; }

    [ProtoMember(1, IsRequired = false, Name=@"email_address", DataFormat = DataFormat.Default)]
    public string email_address
    {
      get { return _email_address ?? ""; }
      set { _email_address = value; OnPropertyChanged("email_address"); }
    }
    /// <summary>
    /// Unlike the string fields, the getter returns null, not a substitute default, when this field
    /// is unset.
    /// </summary>
    private byte[] _user_id;
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_idSpecified
    {
      get { return _user_id != null; }
      // The getter yields null when unset, so setting this flag to true on an unset id stores null
      // again and the flag stays false. Only assigning an array marks the id present. Setting
      // false drops a stored array.
      set { if (value == (_user_id == null)) _user_id = value ? user_id : (byte[])null; }
    }
    private bool ShouldSerializeuser_id() { return user_idSpecified; }
    private void Resetuser_id() { user_idSpecified = false; }

    [ProtoMember(2, IsRequired = false, Name=@"user_id", DataFormat = DataFormat.Default)]
    public byte[] user_id
    {
      get { return _user_id ?? null; }
      // The array is stored by reference, so later changes to the caller's array change what is
      // serialized.
      set { _user_id = value; OnPropertyChanged("user_id"); }
    }
    private string _login_session_token = null;
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool login_session_tokenSpecified
    {
      get { return _login_session_token != null; }
      set { if (value == (_login_session_token == null)) _login_session_token = value ? login_session_token : (string)null; }
    }
    private bool ShouldSerializelogin_session_token() { return login_session_tokenSpecified; }
    private void Resetlogin_session_token() { login_session_tokenSpecified = false; }

    [ProtoMember(3, IsRequired = false, Name=@"login_session_token", DataFormat = DataFormat.Default)]
    public string login_session_token
    {
      get { return _login_session_token ?? ""; }
      set { _login_session_token = value; OnPropertyChanged("login_session_token"); }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(String propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Response with the same single error code layout as ClaimRsp, field 1 as a varint int.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"AnonymousClaimRsp")]
  public class AnonymousClaimRsp : IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Null means no code was received; error then reads 0.
    /// </summary>
    private int? _error = null;
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool errorSpecified
    {
      get { return _error != null; }
      set { if (value == (_error == null)) _error = value ? error : (int?)null; }
    }
    private bool ShouldSerializeerror() { return errorSpecified; }
    private void Reseterror() { errorSpecified = false; }

    [ProtoMember(1, IsRequired = false, Name=@"error", DataFormat = DataFormat.TwosComplement)]
    public int error
    {
      get { return _error ?? default(int); }
      set { _error = value; OnPropertyChanged("error"); }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(String propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Like UnclaimReq, sends only the session token as field 2, leaving field 1 unused.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"AnonymousClaimStatusUpdateReq")]
  public class AnonymousClaimStatusUpdateReq : IExtensible, INotifyPropertyChanged
  {
    private string _login_session_token = null;
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool login_session_tokenSpecified
    {
      get { return _login_session_token != null; }
      set { if (value == (_login_session_token == null)) _login_session_token = value ? login_session_token : (string)null; }
    }
    private bool ShouldSerializelogin_session_token() { return login_session_tokenSpecified; }
    private void Resetlogin_session_token() { login_session_tokenSpecified = false; }

    [ProtoMember(2, IsRequired = false, Name=@"login_session_token", DataFormat = DataFormat.Default)]
    public string login_session_token
    {
      get { return _login_session_token ?? ""; }
      set { _login_session_token = value; OnPropertyChanged("login_session_token"); }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(String propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Response with one optional error code in field 1, laid out as in the other responses in this
  /// file.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"AnonymousClaimStatusUpdateRsp")]
  public class AnonymousClaimStatusUpdateRsp : IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Null means no code; errorSpecified is the only way to tell that apart from an explicit 0.
    /// </summary>
    private int? _error = null;
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool errorSpecified
    {
      get { return _error != null; }
      set { if (value == (_error == null)) _error = value ? error : (int?)null; }
    }
    private bool ShouldSerializeerror() { return errorSpecified; }
    private void Reseterror() { errorSpecified = false; }

    [ProtoMember(1, IsRequired = false, Name=@"error", DataFormat = DataFormat.TwosComplement)]
    public int error
    {
      get { return _error ?? default(int); }
      set { _error = value; OnPropertyChanged("error"); }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(String propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Request with three optional strings in fields 1 to 3; any subset may be sent, and each is
  /// omitted when its backing field is null.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"UpdateConnectionReq")]
  public class UpdateConnectionReq : IExtensible, INotifyPropertyChanged
  {
    private string _connection_string = null;
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool connection_stringSpecified
    {
      get { return _connection_string != null; }
      // Same toggle rule as the other flags: from unset, true stores "" and marks the connection
      // string present.
      set { if (value == (_connection_string == null)) _connection_string = value ? connection_string : (string)null; }
    }
    private bool ShouldSerializeconnection_string() { return connection_stringSpecified; }
    private void Resetconnection_string() { connection_stringSpecified = false; }

    [ProtoMember(1, IsRequired = false, Name=@"connection_string", DataFormat = DataFormat.Default)]
    public string connection_string
    {
      get { return _connection_string ?? ""; }
      set { _connection_string = value; OnPropertyChanged("connection_string"); }
    }
    private string _login_session_token = null;
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool login_session_tokenSpecified
    {
      get { return _login_session_token != null; }
      set { if (value == (_login_session_token == null)) _login_session_token = value ? login_session_token : (string)null; }
    }
    private bool ShouldSerializelogin_session_token() { return login_session_tokenSpecified; }
    private void Resetlogin_session_token() { login_session_tokenSpecified = false; }

    [ProtoMember(2, IsRequired = false, Name=@"login_session_token", DataFormat = DataFormat.Default)]
    public string login_session_token
    {
      get { return _login_session_token ?? ""; }
      set { _login_session_token = value; OnPropertyChanged("login_session_token"); }
    }
    private string _key = null;
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool keySpecified
    {
      get { return _key != null; }
      // From unset, true stores "" so an empty key is written as present; false clears it to null.
      set { if (value == (_key == null)) _key = value ? key : (string)null; }
    }
    private bool ShouldSerializekey() { return keySpecified; }
    private void Resetkey() { keySpecified = false; }

    /// <summary>
    /// Field 3 here; decoding assigns through this setter, so PropertyChanged fires for each field
    /// read.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"key", DataFormat = DataFormat.Default)]
    public string key
    {
      get { return _key ?? ""; }
      set { _key = value; OnPropertyChanged("key"); }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(String propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
