/*
 * Holds a protobuf-net message reporting that a speaker became active for a user, with the user,
 * client, speaker, device and client IP. Strings, the numeric id and the raw user UUID each keep a
 * nullable backing field plus a Specified flag that the ShouldSerialize and Reset methods report
 * to protobuf-net, so unset members are not written. The client id, speaker Gid, device Gid and IP
 * are nested messages whose presence is simply non-null. Every setter raises PropertyChanged, and
 * unrecognised tags are retained in the extension object.
 */
using System;
using ProtoBuf;
using Pb.CmnSys.Events;

namespace Pb.CmnSys.Events
{
  [Serializable, ProtoContract(Name=@"EventUserSpeakerActivated")]
  public class EventUserSpeakerActivated : IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Unset reads as 0; user_idSpecified is what separates an id of 0 from no id.
    /// </summary>
    private uint? _user_id;
    /// <summary>
    /// Encoded as a fixed 32-bit value, not a varint.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = DataFormat.FixedSize)]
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
      // Changes nothing when the flag already matches; turning it on stores the getter's default
      // of 0, turning it off drops the value without notifying listeners.
      set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (uint?)null; }
    }
    private bool ShouldSerializeuser_id() { return user_idSpecified; }
    private void Resetuser_id() { user_idSpecified = false; }

    private string _user_name;
    [ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = DataFormat.Default)]
    public string user_name
    {
      // A null assignment clears the field, and the getter then yields "" instead of null.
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

    /// <summary>
    /// Unlike the byte-array client_id of the saved-view event, this is a nested Uuid message; null
    /// means absent and nothing is written.
    /// </summary>
    private Pb.Legacy.Eagle.Uuid _client_id = null;
    [ProtoMember(3, IsRequired = false, Name=@"client_id", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Legacy.Eagle.Uuid client_id
    {
      get { return _client_id; }
      set { _client_id = value; OnPropertyChanged("client_id"); }
    }

    private string _client_name;
    [ProtoMember(4, IsRequired = false, Name=@"client_name", DataFormat = DataFormat.Default)]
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
    /// Kept as free text alongside the separate speaker_gid at tag 7, so the two can be set
    /// independently.
    /// </summary>
    private string _speaker_id;
    [ProtoMember(5, IsRequired = false, Name=@"speaker_id", DataFormat = DataFormat.Default)]
    public string speaker_id
    {
      get { return _speaker_id ?? ""; }
      set { _speaker_id = value; OnPropertyChanged("speaker_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool speaker_idSpecified
    {
      get { return _speaker_id != null; }
      set { if (value == (_speaker_id == null)) _speaker_id = value ? this.speaker_id : (string)null; }
    }
    private bool ShouldSerializespeaker_id() { return speaker_idSpecified; }
    private void Resetspeaker_id() { speaker_idSpecified = false; }

    private string _speaker_name;
    [ProtoMember(6, IsRequired = false, Name=@"speaker_name", DataFormat = DataFormat.Default)]
    public string speaker_name
    {
      get { return _speaker_name ?? ""; }
      set { _speaker_name = value; OnPropertyChanged("speaker_name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool speaker_nameSpecified
    {
      get { return _speaker_name != null; }
      set { if (value == (_speaker_name == null)) _speaker_name = value ? this.speaker_name : (string)null; }
    }
    private bool ShouldSerializespeaker_name() { return speaker_nameSpecified; }
    private void Resetspeaker_name() { speaker_nameSpecified = false; }

    private Gid _speaker_gid = null;
    [ProtoMember(7, IsRequired = false, Name=@"speaker_gid", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid speaker_gid
    {
      get { return _speaker_gid; }
      set { _speaker_gid = value; OnPropertyChanged("speaker_gid"); }
    }

    private byte[] _user_uuid = null as byte[];
    [ProtoMember(8, IsRequired = false, Name=@"user_uuid", DataFormat = DataFormat.Default)]
    public byte[] user_uuid
    {
      // Hands out the stored array, so changing its bytes in place raises no PropertyChanged.
      get { return _user_uuid; }
      set { _user_uuid = value; OnPropertyChanged("user_uuid"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_uuidSpecified
    {
      get { return _user_uuid != null; }
      // With a null array, setting the flag true leaves the field null because the getter returns
      // the raw field.
      set { if (value == (_user_uuid == null)) _user_uuid = value ? this.user_uuid : (byte[])null; }
    }
    private bool ShouldSerializeuser_uuid() { return user_uuidSpecified; }
    private void Resetuser_uuid() { user_uuidSpecified = false; }

    private Gid _device_gid = null;
    [ProtoMember(9, IsRequired = false, Name=@"device_gid", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid device_gid
    {
      get { return _device_gid; }
      set { _device_gid = value; OnPropertyChanged("device_gid"); }
    }

    private Pb.Net.AddrIp _client_ip = null;
    /// <summary>
    /// Tag 10 must stay fixed for existing encoded events to decode into this member.
    /// </summary>
    [ProtoMember(10, IsRequired = false, Name=@"client_ip", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Net.AddrIp client_ip
    {
      get { return _client_ip; }
      set { _client_ip = value; OnPropertyChanged("client_ip"); }
    }
    /// <summary>
    /// Created only when GetExtensionObject is called with createIfMissing true; holds fields whose
    /// tags this class does not declare.
    /// </summary>
    private IExtension extensionObject;
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // With no subscribers the notification is skipped.
      if (PropertyChanged != null)
        PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
