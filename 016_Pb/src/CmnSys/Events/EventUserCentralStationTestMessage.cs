/*
 * Describes a central-station test message sent on a user's behalf, as a protobuf-net message with
 * seven optional fields. The same user and client identity fields as the other user events sit
 * under tags 1 to 5, a notification configuration under tag 6, and the client IP under tag 7.
 * Scalars and strings track presence with nullable backing fields plus Specified, ShouldSerialize
 * and Reset members. The two nested messages use null for absent. Setters notify through
 * PropertyChanged, and unknown fields are kept for round-tripping.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.CmnSys.Events
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventUserCentralStationTestMessage")]
  public class EventUserCentralStationTestMessage : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Null marks user_id as absent; note that the getter reports an absent id as 0.
    /// </summary>
    private uint? _user_id = default(uint?);
    private string _user_name;
    private byte[] _client_id;
    private string _client_name;
    private byte[] _user_uuid;
    /// <summary>
    /// The notification settings travel as a nested message whose contents are defined in
    /// Pb.CmnSys.ExternalNotifier.
    /// </summary>
    private Pb.CmnSys.ExternalNotifier.NotificationCfg _cfg;
    private Pb.Net.AddrIp _client_ip;

    /// <summary>
    /// fixed32 encoding, so the id always occupies 4 bytes after its tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint user_id
    {
      get { return _user_id == null ? default(uint) : _user_id.Value; }
      set { _user_id = value; OnPropertyChanged(nameof(user_id)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_idSpecified
    {
      get { return _user_id != null; }
      // Changes the field only when presence actually flips: true on an absent id stores 0, false
      // clears it. No PropertyChanged event fires from here.
      set { if (value == (_user_id == null)) _user_id = value ? this.user_id : default(uint?); }
    }
    /// <summary>
    /// These hooks are found by name: ShouldSerialize controls whether the field is written, and
    /// Reset turns presence off.
    /// </summary>
    private bool ShouldSerializeuser_id() { return user_idSpecified; }
    private void Resetuser_id() { user_idSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_name
    {
      // Absent names come back as "", so use user_nameSpecified to know whether one was sent.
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
      // Returns null when absent, so client_idSpecified set to true cannot create an empty array;
      // presence needs an assigned array.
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
    /// Tag 6 holds the configuration here, whereas the access events use tag 6 for a device Gid;
    /// each contract numbers its fields independently.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"cfg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.ExternalNotifier.NotificationCfg cfg
    {
      // Returns the stored reference, so edits to the configuration's own fields do not raise
      // PropertyChanged on this object.
      get { return _cfg; }
      set { _cfg = value; OnPropertyChanged(nameof(cfg)); }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Net.AddrIp client_ip
    {
      get { return _client_ip; }
      set { _client_ip = value; OnPropertyChanged(nameof(client_ip)); }
    }
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Called by every setter after storing the value, even when the value did not change.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
    /// <summary>
    /// Keeps fields outside this contract so re-encoding preserves them; it stays null until first
    /// requested with creation allowed.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
