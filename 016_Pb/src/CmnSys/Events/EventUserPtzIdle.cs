/*
 * Holds one event's data as a protobuf-net message with twelve optional fields, tags 1 to 12. The
 * fields describe a user and client, a PTZ device and a controlling camera, a timestamp-like long
 * and a client address. The device and the camera are each carried twice: as a string id with a
 * name, and as a separate message-typed member at tags 9 and 10. Scalar, string and byte-array
 * fields use a nullable backing value plus a Specified flag and a ShouldSerialize/Reset pair, so
 * only fields that were assigned are written. Message-typed members are absent when null. Every
 * property setter raises PropertyChanged, and fields with unknown tags are kept in the extension
 * object across a read and re-write.
 */
namespace Pb.CmnSys.Events
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventUserPtzIdle")]
  public class EventUserPtzIdle : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    public EventUserPtzIdle() {}
    
    /// <summary>
    /// A null here means the sender did not include tag 1; the getter turns that into 0.
    /// </summary>
    private uint? _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint user_id
    {
      get { return _user_id ?? default(uint); }
      set { _user_id = value; OnPropertyChanged("user_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_idSpecified
    {
      get { return _user_id != null; }
      // True on an absent field makes it present with the fallback value 0; false drops the value.
      // Neither branch raises PropertyChanged.
      set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (uint?)null; }
    }
    /// <summary>
    /// Used by protobuf-net to skip the member when it was never assigned.
    /// </summary>
    private bool ShouldSerializeuser_id() { return user_idSpecified; }
    private void Resetuser_id() { user_idSpecified = false; }
    
    private string _user_name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_name
    {
      get { return _user_name ?? ""; }
      set { _user_name = value; OnPropertyChanged("user_name"); }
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
    
    private global::Pb.Legacy.Eagle.Uuid _client_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Legacy.Eagle.Uuid client_id
    {
      get { return _client_id; }
      set { _client_id = value; OnPropertyChanged("client_id"); }
    }
    
    private string _client_name;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"client_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_name
    {
      get { return _client_name ?? ""; }
      set { _client_name = value; OnPropertyChanged("client_name"); }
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
    
    /// <summary>
    /// String ids are independent of the message-typed ptz_device_gid; setting one does not set or
    /// clear the other.
    /// </summary>
    private string _ptz_device_id;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ptz_device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ptz_device_id
    {
      // Reads "" when unset, so an empty id and a missing one are indistinguishable here; use
      // ptz_device_idSpecified to tell them apart.
      get { return _ptz_device_id ?? ""; }
      set { _ptz_device_id = value; OnPropertyChanged("ptz_device_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ptz_device_idSpecified
    {
      get { return _ptz_device_id != null; }
      // Setting true on an unset field stores "" as an explicit value, which then is written as an
      // empty string under tag 5.
      set { if (value == (_ptz_device_id == null)) _ptz_device_id = value ? this.ptz_device_id : (string)null; }
    }
    private bool ShouldSerializeptz_device_id() { return ptz_device_idSpecified; }
    private void Resetptz_device_id() { ptz_device_idSpecified = false; }
    
    /// <summary>
    /// Same presence pattern as ptz_device_id: null is absent, and any assigned string, including
    /// "", is present and written.
    /// </summary>
    private string _controlling_camera_id;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"controlling_camera_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string controlling_camera_id
    {
      get { return _controlling_camera_id ?? ""; }
      set { _controlling_camera_id = value; OnPropertyChanged("controlling_camera_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool controlling_camera_idSpecified
    {
      get { return _controlling_camera_id != null; }
      set { if (value == (_controlling_camera_id == null)) _controlling_camera_id = value ? this.controlling_camera_id : (string)null; }
    }
    private bool ShouldSerializecontrolling_camera_id() { return controlling_camera_idSpecified; }
    private void Resetcontrolling_camera_id() { controlling_camera_idSpecified = false; }
    
    private string _controlling_camera_name;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"controlling_camera_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string controlling_camera_name
    {
      get { return _controlling_camera_name ?? ""; }
      set { _controlling_camera_name = value; OnPropertyChanged("controlling_camera_name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool controlling_camera_nameSpecified
    {
      get { return _controlling_camera_name != null; }
      set { if (value == (_controlling_camera_name == null)) _controlling_camera_name = value ? this.controlling_camera_name : (string)null; }
    }
    private bool ShouldSerializecontrolling_camera_name() { return controlling_camera_nameSpecified; }
    private void Resetcontrolling_camera_name() { controlling_camera_nameSpecified = false; }
    
    /// <summary>
    /// Nullable so that "not sent" and an explicit 0 stay distinct; the public getter returns 0 for
    /// both.
    /// </summary>
    private long? _last_used_time;
    /// <summary>
    /// Written as an unsigned varint of the two's complement bits, so any negative value takes ten
    /// bytes; last_used_time = 1 is written as 0x40 0x01 (tag 8, then the value).
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"last_used_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long last_used_time
    {
      get { return _last_used_time ?? default(long); }
      set { _last_used_time = value; OnPropertyChanged("last_used_time"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool last_used_timeSpecified
    {
      get { return _last_used_time != null; }
      // Clearing presence with false discards the stored number; setting true when absent stores
      // 0, which is then written as 0x40 0x00.
      set { if (value == (_last_used_time == null)) _last_used_time = value ? this.last_used_time : (long?)null; }
    }
    private bool ShouldSerializelast_used_time() { return last_used_timeSpecified; }
    private void Resetlast_used_time() { last_used_timeSpecified = false; }
    
    /// <summary>
    /// No presence flag or reset method; null is how absence is expressed and how tag 9 is kept out
    /// of the output.
    /// </summary>
    private Gid _ptz_device_gid;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"ptz_device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid ptz_device_gid
    {
      get { return _ptz_device_gid; }
      set { _ptz_device_gid = value; OnPropertyChanged("ptz_device_gid"); }
    }
    
    /// <summary>
    /// Message-typed twin of controlling_camera_id at tag 10; null leaves it off the wire
    /// regardless of the string id's state.
    /// </summary>
    private Gid _controlling_camera_gid;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"controlling_camera_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid controlling_camera_gid
    {
      get { return _controlling_camera_gid; }
      set { _controlling_camera_gid = value; OnPropertyChanged("controlling_camera_gid"); }
    }
    
    private byte[] _user_uuid;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] user_uuid
    {
      // An unset array reads as null, not as an empty array, unlike the string getters in this
      // class.
      get { return _user_uuid ?? null; }
      // The array reference is stored as given; changes to its contents after assignment raise no
      // PropertyChanged.
      set { _user_uuid = value; OnPropertyChanged("user_uuid"); }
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
    /// Highest tag in this message; a null value leaves tag 12 unwritten.
    /// </summary>
    private global::Pb.Net.AddrIp _client_ip;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Net.AddrIp client_ip
    {
      get { return _client_ip; }
      set { _client_ip = value; OnPropertyChanged("client_ip"); }
    }
    
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Receives each setter's wire field name; nothing happens when no handler is attached.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    
    /// <summary>
    /// Holds fields whose tags are not declared above so they survive a read and re-write; created
    /// only when a caller passes createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
