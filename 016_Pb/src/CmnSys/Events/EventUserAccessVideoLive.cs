/*
 * Records one user's access to live video as a protobuf-net message with ten optional fields,
 * numbered 1 to 10. The fields cover the user (numeric id, name, uuid bytes), the client (id
 * bytes, name, IP message), the device (Gid, name) and two 64-bit access bounds. Each scalar,
 * string and byte-array field keeps a nullable backing field so the encoding can tell "never set"
 * from 0 or an empty string. A paired Specified property, with ShouldSerialize and Reset hooks,
 * exposes and clears that presence. Every value setter raises PropertyChanged, and fields the
 * contract does not know are kept in an extension store.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.CmnSys.Events
{
  /// <summary>
  /// ProtoContract makes protobuf-net serialize the ProtoMember properties below; the Name gives
  /// the message name it reports, whatever the C# class is called.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventUserAccessVideoLive")]
  public class EventUserAccessVideoLive : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Null means field 1 is absent; the public getter hides this by returning 0, so callers must
    /// check user_idSpecified to tell absent from a real 0.
    /// </summary>
    private uint? _user_id = default(uint?);
    private string _user_name;
    private byte[] _client_id;
    private string _client_name;
    private byte[] _user_uuid;
    private Gid _device_gid;
    private string _device_name;
    /// <summary>
    /// Both access bounds follow the same rule: null is absent, and an absent bound reads as 0
    /// through its getter.
    /// </summary>
    private long? _access_start = default(long?);
    private long? _access_end = default(long?);
    /// <summary>
    /// Nested message fields carry presence by reference alone: null means absent, and there is no
    /// Specified pair for them.
    /// </summary>
    private Pb.Net.AddrIp _client_ip;

    /// <summary>
    /// FixedSize writes user_id as a 4-byte fixed32 instead of a varint, so 1 and 4000000000 both
    /// take 4 bytes. Tag 1 must stay fixed, or previously encoded data decodes into the wrong
    /// field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint user_id
    {
      get { return _user_id == null ? default(uint) : _user_id.Value; }
      // Any assignment, even 0 or the current value, marks the field present and raises
      // PropertyChanged.
      set { _user_id = value; OnPropertyChanged(nameof(user_id)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_idSpecified
    {
      get { return _user_id != null; }
      // Acts only when the requested presence differs from the current one. True on an absent
      // field stores the getter's 0, so 0 is then written. False drops the value. Neither path
      // raises PropertyChanged.
      set { if (value == (_user_id == null)) _user_id = value ? this.user_id : default(uint?); }
    }
    /// <summary>
    /// These private hooks follow the ShouldSerialize/Reset naming convention that serializers and
    /// component tooling look for; both defer to the Specified property.
    /// </summary>
    private bool ShouldSerializeuser_id() { return user_idSpecified; }
    private void Resetuser_id() { user_idSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_name
    {
      // An absent name reads as "", so only user_nameSpecified separates a null name from an empty
      // one.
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
      // Unlike the strings, an absent array reads as null. Setting client_idSpecified to true
      // while the array is null therefore stores null again and leaves it unspecified; presence
      // comes only from assigning an array.
      get { return _client_id ?? (byte[]) null; }
      set { _client_id = value; OnPropertyChanged(nameof(client_id)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_idSpecified
    {
      get { return _client_id != null; }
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
    /// Gid is a nested message with no Specified pair. DefaultValue(null) marks null as the default
    /// for component tooling.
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
    /// FixedSize stores the 64-bit value in 8 bytes. For example, -5 takes 8 bytes, where a plain
    /// two's-complement varint of -5 would take 10.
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
      set { if (value == (_access_start == null)) _access_start = value ? this.access_start : default(long?); }
    }
    private bool ShouldSerializeaccess_start() { return access_startSpecified; }
    private void Resetaccess_start() { access_startSpecified = false; }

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
    /// Tag 10 must stay unique within this contract; reusing it for another member would make
    /// protobuf-net reject the contract.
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
    /// Takes no equality check, so subscribers are notified on every setter call, with only the
    /// property name and no old value.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
    /// <summary>
    /// Holds wire fields that match no ProtoMember here, so they can be written back when the
    /// object is re-serialized. It stays null until requested with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The explicit interface implementation keeps this member off the public API.
    /// Extensible.GetExtensionObject fills the field through the ref when creation is allowed,
    /// otherwise it returns whatever is already stored.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
