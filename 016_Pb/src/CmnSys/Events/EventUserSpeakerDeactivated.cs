/*
 * Holds a protobuf-net message reporting that a speaker was deactivated, using the same ten tags,
 * member types and encodings as the activation event. Because protobuf bytes carry no message
 * name, an encoded event of either kind decodes into the other, and the receiver must know from
 * context which one it holds. Scalar, string and byte-array members keep nullable fields with
 * Specified flags consulted through the ShouldSerialize methods, while nested messages use null
 * for absence. Setters raise PropertyChanged, and undeclared tags survive a round trip in the
 * extension object.
 */
using System;
using ProtoBuf;
using Pb.CmnSys.Events;

namespace Pb.CmnSys.Events
{
  [Serializable, ProtoContract(Name=@"EventUserSpeakerDeactivated")]
  public class EventUserSpeakerDeactivated : IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Null means unset; the getter returns 0 in that case, so check user_idSpecified before
    /// trusting a 0.
    /// </summary>
    private uint? _user_id;
    /// <summary>
    /// FixedSize writes exactly four bytes for the id whatever its value, rather than a varint.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = DataFormat.FixedSize)]
    public uint user_id
    {
      get { return _user_id ?? default(uint); }
      // Notifies on each assignment, with no check for an unchanged value.
      set { _user_id = value; OnPropertyChanged("user_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_idSpecified
    {
      get { return _user_id != null; }
      // Acts only on a change of presence: enabling stores 0, disabling sets the field to null,
      // and neither raises PropertyChanged.
      set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (uint?)null; }
    }
    /// <summary>
    /// Located by protobuf-net through the ShouldSerialize naming pattern; false keeps tag 1 out of
    /// the output.
    /// </summary>
    private bool ShouldSerializeuser_id() { return user_idSpecified; }
    private void Resetuser_id() { user_idSpecified = false; }

    private string _user_name;
    [ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = DataFormat.Default)]
    public string user_name
    {
      // Reads as "" when unset, so an empty name and a missing name look the same here.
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
    /// Nested Uuid message; a null reference is absent and is left out of the output.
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

    private string _speaker_id;
    [ProtoMember(5, IsRequired = false, Name=@"speaker_id", DataFormat = DataFormat.Default)]
    public string speaker_id
    {
      // An unset speaker id reads as "", independent of speaker_gid.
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
      // Returns the stored array, not a copy made here, so in-place edits are not reported.
      get { return _user_uuid; }
      set { _user_uuid = value; OnPropertyChanged("user_uuid"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_uuidSpecified
    {
      get { return _user_uuid != null; }
      // Setting the flag true while the array is null has no effect, since the getter returns
      // null.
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
    /// Tag 10 carries the client IP as a nested message; null leaves it out.
    /// </summary>
    [ProtoMember(10, IsRequired = false, Name=@"client_ip", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Net.AddrIp client_ip
    {
      get { return _client_ip; }
      set { _client_ip = value; OnPropertyChanged("client_ip"); }
    }
    /// <summary>
    /// Left null until GetExtensionObject asks for creation; keeps fields with tags not declared
    /// here.
    /// </summary>
    private IExtension extensionObject;
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // Skips raising the event when nothing has subscribed.
      if (PropertyChanged != null)
        PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
