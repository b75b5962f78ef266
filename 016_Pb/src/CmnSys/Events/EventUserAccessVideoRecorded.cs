/*
 * Carries the same ten optional fields as the live-video access event, under identical tags 1 to
 * 10 and formats, but under its own contract name, so the two encode byte-for-byte alike and
 * differ only by the type used to read them. Scalars, strings and byte arrays track presence with
 * nullable backing fields exposed through Specified properties and ShouldSerialize/Reset hooks.
 * Nested messages (Gid, AddrIp) use null for absent. Setters raise PropertyChanged, and unknown
 * wire fields survive a read-write round trip through the extension store.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.CmnSys.Events
{
  /// <summary>
  /// The contract Name identifies this message to protobuf-net separately from the live-video type,
  /// even though their fields match.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventUserAccessVideoRecorded")]
  public class EventUserAccessVideoRecorded : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Nullable so that an unset id (null) can be distinguished from an id of 0; the getter returns
    /// 0 in both cases.
    /// </summary>
    private uint? _user_id = default(uint?);
    private string _user_name;
    private byte[] _client_id;
    private string _client_name;
    private byte[] _user_uuid;
    /// <summary>
    /// Reference type: null leaves field 6 out of the encoding entirely.
    /// </summary>
    private Gid _device_gid;
    private string _device_name;
    /// <summary>
    /// The start and end bounds are independent: either may be present without the other, and
    /// nothing here checks their order.
    /// </summary>
    private long? _access_start = default(long?);
    private long? _access_end = default(long?);
    private Pb.Net.AddrIp _client_ip;

    /// <summary>
    /// Encoded as fixed32: always 4 bytes on the wire, whatever the value. Changing DataFormat
    /// changes the wire type and breaks decoding of existing data.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint user_id
    {
      get { return _user_id == null ? default(uint) : _user_id.Value; }
      // Assigning a value implicitly turns presence on and notifies listeners, even when the value
      // is unchanged.
      set { _user_id = value; OnPropertyChanged(nameof(user_id)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_idSpecified
    {
      get { return _user_id != null; }
      // Toggles presence only on an actual change. Turning it on for an absent id stores 0.
      // Turning it off discards the value without a PropertyChanged notification.
      set { if (value == (_user_id == null)) _user_id = value ? this.user_id : default(uint?); }
    }
    /// <summary>
    /// Private hooks found by naming convention: ShouldSerialize decides whether field 1 is
    /// written, and Reset clears it by turning presence off.
    /// </summary>
    private bool ShouldSerializeuser_id() { return user_idSpecified; }
    private void Resetuser_id() { user_idSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_name
    {
      // Reads as "" when absent; check user_nameSpecified to know whether a name was actually
      // sent.
      get { return _user_name ?? ""; }
      set { _user_name = value; OnPropertyChanged(nameof(user_name)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_nameSpecified
    {
      get { return _user_name != null; }
      set { if (value == (_user_name == null)) _user_name = value ? this.user_name : (string)null; }
    }
    private bool ShouldSerializeuser_name() { return user_nameSpecified; }
    private void Resetuser_name() { user_nameSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] client_id
    {
      // Returns the stored array reference or null. The caller gets the same array, so changing
      // its bytes changes this object without raising PropertyChanged.
      get { return _client_id ?? (byte[]) null; }
      set { _client_id = value; OnPropertyChanged(nameof(client_id)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_idSpecified
    {
      get { return _client_id != null; }
      // Because the getter returns null for an absent array, a true here on a null array leaves
      // the field unspecified.
      set { if (value == (_client_id == null)) _client_id = value ? this.client_id : (byte[])null; }
    }
    private bool ShouldSerializeclient_id() { return client_idSpecified; }
    private void Resetclient_id() { client_idSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"client_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_name
    {
      get { return _client_name ?? ""; }
      set { _client_name = value; OnPropertyChanged(nameof(client_name)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_nameSpecified
    {
      get { return _client_name != null; }
      set { if (value == (_client_name == null)) _client_name = value ? this.client_name : (string)null; }
    }
    private bool ShouldSerializeclient_name() { return client_nameSpecified; }
    private void Resetclient_name() { client_nameSpecified = false; }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] user_uuid
    {
      // Same presence rule as client_id: only assigning a non-null array marks user_uuid present.
      get { return _user_uuid ?? (byte[]) null; }
      set { _user_uuid = value; OnPropertyChanged(nameof(user_uuid)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_uuidSpecified
    {
      get { return _user_uuid != null; }
      set { if (value == (_user_uuid == null)) _user_uuid = value ? this.user_uuid : (byte[])null; }
    }
    private bool ShouldSerializeuser_uuid() { return user_uuidSpecified; }
    private void Resetuser_uuid() { user_uuidSpecified = false; }

    /// <summary>
    /// DefaultValue(null) tells component tooling that null is the default. For protobuf-net, a
    /// null device_gid simply omits tag 6.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid device_gid
    {
      get { return _device_gid; }
      set { _device_gid = value; OnPropertyChanged(nameof(device_gid)); }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"device_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string device_name
    {
      // Empty-string fallback as with the other strings; device_nameSpecified tells a sent empty
      // name from none.
      get { return _device_name ?? ""; }
      set { _device_name = value; OnPropertyChanged(nameof(device_name)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool device_nameSpecified
    {
      get { return _device_name != null; }
      set { if (value == (_device_name == null)) _device_name = value ? this.device_name : (string)null; }
    }
    private bool ShouldSerializedevice_name() { return device_nameSpecified; }
    private void Resetdevice_name() { device_nameSpecified = false; }

    /// <summary>
    /// sfixed64 encoding: 8 bytes per value, including 0 once access_startSpecified is true.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"access_start", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public long access_start
    {
      get { return _access_start == null ? default(long) : _access_start.Value; }
      set { _access_start = value; OnPropertyChanged(nameof(access_start)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool access_startSpecified
    {
      get { return _access_start != null; }
      // Setting presence on for an absent bound writes 0 as the stored value, so the field is
      // encoded as an explicit 0.
      set { if (value == (_access_start == null)) _access_start = value ? this.access_start : default(long?); }
    }
    private bool ShouldSerializeaccess_start() { return access_startSpecified; }
    private void Resetaccess_start() { access_startSpecified = false; }

    /// <summary>
    /// Tag 9 and its FixedSize format must match the reader's contract; the live-video type uses
    /// the same pairing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"access_end", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public long access_end
    {
      get { return _access_end == null ? default(long) : _access_end.Value; }
      set { _access_end = value; OnPropertyChanged(nameof(access_end)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool access_endSpecified
    {
      get { return _access_end != null; }
      set { if (value == (_access_end == null)) _access_end = value ? this.access_end : default(long?); }
    }
    private bool ShouldSerializeaccess_end() { return access_endSpecified; }
    private void Resetaccess_end() { access_endSpecified = false; }

    /// <summary>
    /// The client IP is a nested Pb.Net.AddrIp message, and null means it is not sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Net.AddrIp client_ip
    {
      get { return _client_ip; }
      set { _client_ip = value; OnPropertyChanged(nameof(client_ip)); }
    }
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Raises PropertyChanged only if someone has subscribed. Derived classes may override it to
    /// hook every property change.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
    /// <summary>
    /// Created lazily, and only when protobuf-net meets wire fields that this contract does not
    /// define.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so the store is reachable only through the IExtensible interface,
    /// which protobuf-net uses during reading and writing.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
