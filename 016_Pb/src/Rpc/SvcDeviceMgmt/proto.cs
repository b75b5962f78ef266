/*
 * Defines protobuf-net message contracts for device-management requests. One names a device to
 * disconnect, three carry connection settings for discovery by one endpoint, an address range or a
 * port range, and one changes a device's stored login credentials. Each field sits in a nullable
 * backing field where null means absent. Public getters hide that by returning an empty string,
 * zero or false, and a paired Specified property exposes whether the field is present. While
 * writing, protobuf-net consults the ShouldSerialize methods, so only present fields reach the
 * wire, and it keeps unknown incoming fields in the extension object.
 */
namespace Pb.Rpc.SvcDeviceMgmt
{
  /// <summary>
  /// Request carrying one optional device identifier. With deviceId unset and no extension data it
  /// encodes to zero bytes, while an explicit empty string still costs two bytes: the field tag and
  /// a zero length.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DisconnectReq")]
  public class DisconnectReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// id of device to disconnect from
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"deviceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string deviceId
    {
      // Null in the backing field means absent. The getter maps it to an empty string so callers
      // never receive null, which also means this property cannot tell absent from an explicit
      // empty string.
      get { return __pbn__deviceId ?? ""; }
      // Every assignment stores the value and raises PropertyChanged, even null or the value
      // already held. Assigning null makes the field absent again.
      set { __pbn__deviceId = value; OnPropertyChanged("deviceId"); }
    }

    /// <summary>
    /// Presence flag for deviceId, hidden from XML output and from property grids. It has no
    /// storage of its own and only inspects the backing field.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool deviceIdSpecified
    {
      get { return __pbn__deviceId != null; }
      // Acts only when the request would change presence. Setting true while the field is null
      // stores the getter's empty string, so the field becomes present as "". Setting false while
      // it holds a value drops it to null. Setting true on a present field or false on an absent
      // one does nothing. This path raises no PropertyChanged.
      set { if (value == (__pbn__deviceId == null)) __pbn__deviceId = value ? this.deviceId : (string)null; }
    }
    /// <summary>
    /// Matched by name when writing, so an absent deviceId is left out of the output rather than
    /// written as an empty string.
    /// </summary>
    private bool ShouldSerializedeviceId() { return deviceIdSpecified; }
    /// <summary>
    /// Returns the field to absent by the same route as assigning false to deviceIdSpecified, so it
    /// also raises no notification.
    /// </summary>
    private void ResetdeviceId() { deviceIdSpecified = false; }

    /// <summary>
    /// Raised only from the public property setters, never from the Specified setters or the Reset
    /// methods, so listeners do not see presence changes made through those.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // Copying the delegate to a local before the null test ensures that a handler removed on
      // another thread between test and call cannot leave a null delegate to invoke.
      var evt = PropertyChanged;
      if (evt != null) evt.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Null marks deviceId as absent. This field, not the public getter, is what presence checks
    /// and serialization decisions read.
    /// </summary>
    private string __pbn__deviceId;
    /// <summary>
    /// Holds wire fields this contract does not declare so they can be written back out. It stays
    /// null until something requests it with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface member, reachable only through an IExtensible reference. Passing the
    /// field by ref lets the library create and store the extension object in place.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Request naming a single endpoint plus connection settings and credentials. Every field is
  /// optional and reads as its type's default when absent, so an unset isSsl looks exactly like an
  /// explicit false unless isSslSpecified is checked.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IpDiscEndpointReq")]
  public class IpDiscEndpointReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Wire field 1. Peers match fields by these tag numbers, not by the property names, so
    /// renumbering breaks reading data written by the other side.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"endpoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string endpoint
    {
      get { return __pbn__endpoint ?? ""; }
      set { __pbn__endpoint = value; OnPropertyChanged("endpoint"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool endpointSpecified
    {
      get { return __pbn__endpoint != null; }
      set { if (value == (__pbn__endpoint == null)) __pbn__endpoint = value ? this.endpoint : (string)null; }
    }
    private bool ShouldSerializeendpoint() { return endpointSpecified; }
    private void Resetendpoint() { endpointSpecified = false; }

    /// <summary>
    /// TwosComplement writes a plain varint rather than ZigZag. Small positive values take one
    /// byte, but any negative value, such as -1, takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"deviceApiType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int deviceApiType
    {
      // An absent value reads as 0, so a real 0 cannot be told apart from unset without
      // deviceApiTypeSpecified.
      get { return __pbn__deviceApiType ?? default; }
      set { __pbn__deviceApiType = value; OnPropertyChanged("deviceApiType"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool deviceApiTypeSpecified
    {
      get { return __pbn__deviceApiType != null; }
      // Setting true while the field is absent stores 0 and makes it present. The message then
      // carries an explicit zero in two bytes: the tag and the value.
      set { if (value == (__pbn__deviceApiType == null)) __pbn__deviceApiType = value ? this.deviceApiType : (int?)null; }
    }
    private bool ShouldSerializedeviceApiType() { return deviceApiTypeSpecified; }
    private void ResetdeviceApiType() { deviceApiTypeSpecified = false; }

    /// <summary>
    /// Encodes as a varint of 0 or 1. Assigning false still makes the field present, which differs
    /// from leaving it unset.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isSsl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isSsl
    {
      // Absent reads as false.
      get { return __pbn__isSsl ?? default; }
      set { __pbn__isSsl = value; OnPropertyChanged("isSsl"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isSslSpecified
    {
      get { return __pbn__isSsl != null; }
      // Same presence rule as the other flags: true while absent stores false as an explicit
      // value, and false while present discards whatever was held.
      set { if (value == (__pbn__isSsl == null)) __pbn__isSsl = value ? this.isSsl : (bool?)null; }
    }
    private bool ShouldSerializeisSsl() { return isSslSpecified; }
    private void ResetisSsl() { isSslSpecified = false; }

    /// <summary>
    /// Stored and sent exactly as given. An empty string and an absent value both read back as ""
    /// through this property.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string username
    {
      get { return __pbn__username ?? ""; }
      set { __pbn__username = value; OnPropertyChanged("username"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool usernameSpecified
    {
      get { return __pbn__username != null; }
      set { if (value == (__pbn__username == null)) __pbn__username = value ? this.username : (string)null; }
    }
    private bool ShouldSerializeusername() { return usernameSpecified; }
    private void Resetusername() { usernameSpecified = false; }

    /// <summary>
    /// Held as an ordinary string in memory and written as a length-delimited UTF-8 field, like the
    /// other string fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string password
    {
      get { return __pbn__password ?? ""; }
      set { __pbn__password = value; OnPropertyChanged("password"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool passwordSpecified
    {
      get { return __pbn__password != null; }
      set { if (value == (__pbn__password == null)) __pbn__password = value ? this.password : (string)null; }
    }
    private bool ShouldSerializepassword() { return passwordSpecified; }
    private void Resetpassword() { passwordSpecified = false; }

    /// <summary>
    /// use credentials to initialize screener's device credentials
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"use_credentials_to_initialize", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool use_credentials_to_initialize
    {
      // Absent reads as false, so a sender that never sets the flag and one that sets it to false
      // look the same to any reader that ignores the Specified property.
      get { return __pbn__use_credentials_to_initialize ?? default; }
      set { __pbn__use_credentials_to_initialize = value; OnPropertyChanged("use_credentials_to_initialize"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool use_credentials_to_initializeSpecified
    {
      get { return __pbn__use_credentials_to_initialize != null; }
      set { if (value == (__pbn__use_credentials_to_initialize == null)) __pbn__use_credentials_to_initialize = value ? this.use_credentials_to_initialize : (bool?)null; }
    }
    private bool ShouldSerializeuse_credentials_to_initialize() { return use_credentials_to_initializeSpecified; }
    private void Resetuse_credentials_to_initialize() { use_credentials_to_initializeSpecified = false; }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Virtual so a subclass can intercept or extend notification. The base version only forwards
    /// the name to current subscribers.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var evt = PropertyChanged;
      if (evt != null) evt.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// One nullable backing field per wire field. Value types use Nullable so absence needs no
    /// separate flag.
    /// </summary>
    private string __pbn__endpoint;
    private int? __pbn__deviceApiType;
    private bool? __pbn__isSsl;
    private string __pbn__username;
    private string __pbn__password;
    private bool? __pbn__use_credentials_to_initialize;
    /// <summary>
    /// Keeps undeclared incoming fields for this message, separate from any other instance's.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Request bounded by a start and an end address, with one port and the shared connection
  /// settings. The addresses are plain strings, and nothing here parses them or checks that start
  /// comes before end.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IpDiscIpRangeReq")]
  public class IpDiscIpRangeReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Wire field 1. An empty start address and an unset one read alike here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"startAddress", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string startAddress
    {
      get { return __pbn__startAddress ?? ""; }
      set { __pbn__startAddress = value; OnPropertyChanged("startAddress"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool startAddressSpecified
    {
      get { return __pbn__startAddress != null; }
      set { if (value == (__pbn__startAddress == null)) __pbn__startAddress = value ? this.startAddress : (string)null; }
    }
    private bool ShouldSerializestartAddress() { return startAddressSpecified; }
    private void ResetstartAddress() { startAddressSpecified = false; }

    /// <summary>
    /// Wire field 2. It follows the same absent-as-empty rule as startAddress.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"endAddress", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string endAddress
    {
      get { return __pbn__endAddress ?? ""; }
      set { __pbn__endAddress = value; OnPropertyChanged("endAddress"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool endAddressSpecified
    {
      get { return __pbn__endAddress != null; }
      set { if (value == (__pbn__endAddress == null)) __pbn__endAddress = value ? this.endAddress : (string)null; }
    }
    private bool ShouldSerializeendAddress() { return endAddressSpecified; }
    private void ResetendAddress() { endAddressSpecified = false; }

    /// <summary>
    /// Declared as uint, so any value up to 4294967295 is accepted and encoded; nothing here limits
    /// it to 0–65535. An unset port reads as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint port
    {
      get { return __pbn__port ?? default; }
      set { __pbn__port = value; OnPropertyChanged("port"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool portSpecified
    {
      get { return __pbn__port != null; }
      // Setting true while the field is absent stores 0 as an explicit port value.
      set { if (value == (__pbn__port == null)) __pbn__port = value ? this.port : (uint?)null; }
    }
    private bool ShouldSerializeport() { return portSpecified; }
    private void Resetport() { portSpecified = false; }

    /// <summary>
    /// Same kind of value as in IpDiscEndpointReq, but wire field 4 here, because tags are numbered
    /// separately in each message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"deviceApiType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int deviceApiType
    {
      get { return __pbn__deviceApiType ?? default; }
      set { __pbn__deviceApiType = value; OnPropertyChanged("deviceApiType"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool deviceApiTypeSpecified
    {
      get { return __pbn__deviceApiType != null; }
      set { if (value == (__pbn__deviceApiType == null)) __pbn__deviceApiType = value ? this.deviceApiType : (int?)null; }
    }
    private bool ShouldSerializedeviceApiType() { return deviceApiTypeSpecified; }
    private void ResetdeviceApiType() { deviceApiTypeSpecified = false; }

    /// <summary>
    /// Wire field 5 here, against 3 in IpDiscEndpointReq.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"isSsl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isSsl
    {
      get { return __pbn__isSsl ?? default; }
      set { __pbn__isSsl = value; OnPropertyChanged("isSsl"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isSslSpecified
    {
      get { return __pbn__isSsl != null; }
      set { if (value == (__pbn__isSsl == null)) __pbn__isSsl = value ? this.isSsl : (bool?)null; }
    }
    private bool ShouldSerializeisSsl() { return isSslSpecified; }
    private void ResetisSsl() { isSslSpecified = false; }

    /// <summary>
    /// Wire field 6. Absent and empty both read as "".
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string username
    {
      get { return __pbn__username ?? ""; }
      set { __pbn__username = value; OnPropertyChanged("username"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool usernameSpecified
    {
      get { return __pbn__username != null; }
      set { if (value == (__pbn__username == null)) __pbn__username = value ? this.username : (string)null; }
    }
    private bool ShouldSerializeusername() { return usernameSpecified; }
    private void Resetusername() { usernameSpecified = false; }

    /// <summary>
    /// Wire field 7, length-delimited like username.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string password
    {
      get { return __pbn__password ?? ""; }
      set { __pbn__password = value; OnPropertyChanged("password"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool passwordSpecified
    {
      get { return __pbn__password != null; }
      set { if (value == (__pbn__password == null)) __pbn__password = value ? this.password : (string)null; }
    }
    private bool ShouldSerializepassword() { return passwordSpecified; }
    private void Resetpassword() { passwordSpecified = false; }

    /// <summary>
    /// use credentials to initialize screener's device credentials
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"use_credentials_to_initialize", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool use_credentials_to_initialize
    {
      // Wire field 8 here, against 6 in IpDiscEndpointReq. Absent reads as false.
      get { return __pbn__use_credentials_to_initialize ?? default; }
      set { __pbn__use_credentials_to_initialize = value; OnPropertyChanged("use_credentials_to_initialize"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool use_credentials_to_initializeSpecified
    {
      get { return __pbn__use_credentials_to_initialize != null; }
      set { if (value == (__pbn__use_credentials_to_initialize == null)) __pbn__use_credentials_to_initialize = value ? this.use_credentials_to_initialize : (bool?)null; }
    }
    private bool ShouldSerializeuse_credentials_to_initialize() { return use_credentials_to_initializeSpecified; }
    private void Resetuse_credentials_to_initialize() { use_credentials_to_initializeSpecified = false; }

    /// <summary>
    /// Each message class owns its own event, so subscribers attach per instance.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // Snapshot of the delegate guards the invoke against a concurrent unsubscribe.
      var evt = PropertyChanged;
      if (evt != null) evt.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// All backing fields start null, so a new instance serializes to nothing until properties are
    /// assigned.
    /// </summary>
    private string __pbn__startAddress;
    private string __pbn__endAddress;
    private uint? __pbn__port;
    private int? __pbn__deviceApiType;
    private bool? __pbn__isSsl;
    private string __pbn__username;
    private string __pbn__password;
    private bool? __pbn__use_credentials_to_initialize;
    /// <summary>
    /// Unknown-field store for this message, created only on demand.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Request for one address across a port interval, with connection settings and credentials.
  /// Unlike the other two discovery requests, it has no use_credentials_to_initialize field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IpDiscPortRangeReq")]
  public class IpDiscPortRangeReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Wire field 1. The address is a plain string and is not parsed here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"address", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string address
    {
      get { return __pbn__address ?? ""; }
      set { __pbn__address = value; OnPropertyChanged("address"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool addressSpecified
    {
      get { return __pbn__address != null; }
      set { if (value == (__pbn__address == null)) __pbn__address = value ? this.address : (string)null; }
    }
    private bool ShouldSerializeaddress() { return addressSpecified; }
    private void Resetaddress() { addressSpecified = false; }

    /// <summary>
    /// Unset reads as 0. As a plain varint, a value below 128 such as 80 takes one byte, and 65535
    /// takes three.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"startPort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint startPort
    {
      get { return __pbn__startPort ?? default; }
      set { __pbn__startPort = value; OnPropertyChanged("startPort"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool startPortSpecified
    {
      get { return __pbn__startPort != null; }
      set { if (value == (__pbn__startPort == null)) __pbn__startPort = value ? this.startPort : (uint?)null; }
    }
    private bool ShouldSerializestartPort() { return startPortSpecified; }
    private void ResetstartPort() { startPortSpecified = false; }

    /// <summary>
    /// Nothing ties endPort to startPort; a request with endPort below startPort is stored and
    /// serialized as given.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"endPort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint endPort
    {
      get { return __pbn__endPort ?? default; }
      set { __pbn__endPort = value; OnPropertyChanged("endPort"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool endPortSpecified
    {
      get { return __pbn__endPort != null; }
      set { if (value == (__pbn__endPort == null)) __pbn__endPort = value ? this.endPort : (uint?)null; }
    }
    private bool ShouldSerializeendPort() { return endPortSpecified; }
    private void ResetendPort() { endPortSpecified = false; }

    /// <summary>
    /// Wire field 4. Negative values still cost ten bytes under TwosComplement.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"deviceApiType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int deviceApiType
    {
      get { return __pbn__deviceApiType ?? default; }
      set { __pbn__deviceApiType = value; OnPropertyChanged("deviceApiType"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool deviceApiTypeSpecified
    {
      get { return __pbn__deviceApiType != null; }
      set { if (value == (__pbn__deviceApiType == null)) __pbn__deviceApiType = value ? this.deviceApiType : (int?)null; }
    }
    private bool ShouldSerializedeviceApiType() { return deviceApiTypeSpecified; }
    private void ResetdeviceApiType() { deviceApiTypeSpecified = false; }

    /// <summary>
    /// Wire field 5. An explicit false is present and is written to the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"isSsl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isSsl
    {
      get { return __pbn__isSsl ?? default; }
      set { __pbn__isSsl = value; OnPropertyChanged("isSsl"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isSslSpecified
    {
      get { return __pbn__isSsl != null; }
      set { if (value == (__pbn__isSsl == null)) __pbn__isSsl = value ? this.isSsl : (bool?)null; }
    }
    private bool ShouldSerializeisSsl() { return isSslSpecified; }
    private void ResetisSsl() { isSslSpecified = false; }

    /// <summary>
    /// Wire field 6. Absent and empty both read as "".
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string username
    {
      get { return __pbn__username ?? ""; }
      set { __pbn__username = value; OnPropertyChanged("username"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool usernameSpecified
    {
      get { return __pbn__username != null; }
      set { if (value == (__pbn__username == null)) __pbn__username = value ? this.username : (string)null; }
    }
    private bool ShouldSerializeusername() { return usernameSpecified; }
    private void Resetusername() { usernameSpecified = false; }

    /// <summary>
    /// Wire field 7, the last declared field in this message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string password
    {
      get { return __pbn__password ?? ""; }
      set { __pbn__password = value; OnPropertyChanged("password"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool passwordSpecified
    {
      get { return __pbn__password != null; }
      set { if (value == (__pbn__password == null)) __pbn__password = value ? this.password : (string)null; }
    }
    private bool ShouldSerializepassword() { return passwordSpecified; }
    private void Resetpassword() { passwordSpecified = false; }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Forwards the property name to the current subscribers only.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var evt = PropertyChanged;
      if (evt != null) evt.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Null in any of these means the matching wire field is absent.
    /// </summary>
    private string __pbn__address;
    private uint? __pbn__startPort;
    private uint? __pbn__endPort;
    private int? __pbn__deviceApiType;
    private bool? __pbn__isSsl;
    private string __pbn__username;
    private string __pbn__password;
    /// <summary>
    /// Created on demand to hold fields this message does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Request naming a device together with new credentials. An absent username or password reads as
  /// an empty string, so "not sent" cannot be told from "sent empty" without the Specified
  /// properties.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ModifyLoginCredReq")]
  public class ModifyLoginCredReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Wire field 1, as in DisconnectReq, though the two classes are separate types.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"deviceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string deviceId
    {
      get { return __pbn__deviceId ?? ""; }
      set { __pbn__deviceId = value; OnPropertyChanged("deviceId"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool deviceIdSpecified
    {
      get { return __pbn__deviceId != null; }
      set { if (value == (__pbn__deviceId == null)) __pbn__deviceId = value ? this.deviceId : (string)null; }
    }
    private bool ShouldSerializedeviceId() { return deviceIdSpecified; }
    private void ResetdeviceId() { deviceIdSpecified = false; }

    /// <summary>
    /// Wire field 2. Assigning null makes it absent again.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string username
    {
      get { return __pbn__username ?? ""; }
      set { __pbn__username = value; OnPropertyChanged("username"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool usernameSpecified
    {
      get { return __pbn__username != null; }
      set { if (value == (__pbn__username == null)) __pbn__username = value ? this.username : (string)null; }
    }
    private bool ShouldSerializeusername() { return usernameSpecified; }
    private void Resetusername() { usernameSpecified = false; }

    /// <summary>
    /// Wire field 3, written only when present.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string password
    {
      get { return __pbn__password ?? ""; }
      set { __pbn__password = value; OnPropertyChanged("password"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool passwordSpecified
    {
      get { return __pbn__password != null; }
      set { if (value == (__pbn__password == null)) __pbn__password = value ? this.password : (string)null; }
    }
    private bool ShouldSerializepassword() { return passwordSpecified; }
    private void Resetpassword() { passwordSpecified = false; }

    /// <summary>
    /// default false - modify only what is stored in database
    /// true - connect to the device first and change the password there before storing in database
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"modify_on_device", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool modify_on_device
    {
      // Absent reads as false, so omitting the field and sending false read alike through this
      // getter.
      get { return __pbn__modify_on_device ?? default; }
      set { __pbn__modify_on_device = value; OnPropertyChanged("modify_on_device"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool modify_on_deviceSpecified
    {
      get { return __pbn__modify_on_device != null; }
      // True while absent stores an explicit false. False while present drops the flag.
      set { if (value == (__pbn__modify_on_device == null)) __pbn__modify_on_device = value ? this.modify_on_device : (bool?)null; }
    }
    private bool ShouldSerializemodify_on_device() { return modify_on_deviceSpecified; }
    private void Resetmodify_on_device() { modify_on_deviceSpecified = false; }

    /// <summary>
    /// Not raised for presence changes made through the Specified setter or Resetmodify_on_device.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var evt = PropertyChanged;
      // The local copy avoids a null delegate if a handler is removed between the test and the
      // call.
      if (evt != null) evt.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// These four fields hold all declared state. Only a non-null one is written out.
    /// </summary>
    private string __pbn__deviceId;
    private string __pbn__username;
    private string __pbn__password;
    private bool? __pbn__modify_on_device;
    /// <summary>
    /// Unknown-field store. It stays null unless extension data is requested or read.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
