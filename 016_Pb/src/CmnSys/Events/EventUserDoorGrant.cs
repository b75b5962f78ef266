/*
 * Records a door access grant for a user as a protobuf-net message with five optional fields.
 * These are a numeric user id, user uuid bytes, a username, the Gid of the access-control target
 * and the client IP. The tag order differs from the other user events, with the uuid at 2 and the
 * name at 3. The id, uuid and username keep nullable backing fields with
 * Specified/ShouldSerialize/Reset members for presence. The two nested messages are absent when
 * null. Setters raise PropertyChanged, and unknown wire fields are retained in an extension store.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.CmnSys.Events
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventUserDoorGrant")]
  public class EventUserDoorGrant : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// The three nullable fields below carry presence; an unset user_id reads as 0 through its
    /// getter.
    /// </summary>
    private uint? _user_id = default(uint?);
    private byte[] _user_uuid;
    private string _username;
    private Gid _access_control_target_gid;
    private Pb.Net.AddrIp _client_ip;

    /// <summary>
    /// fixed32: the id is always written as 4 bytes when present.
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
      // Only a change in presence has an effect. Turning it on stores 0 for an absent id, and
      // turning it off clears the value, with no change notification either way.
      set { if (value == (_user_id == null)) _user_id = value ? this.user_id : default(uint?); }
    }
    private bool ShouldSerializeuser_id() { return user_idSpecified; }
    private void Resetuser_id() { user_idSpecified = false; }

    /// <summary>
    /// Tag 2 here, not 5 as in the other user events, so this contract's numbering must not be
    /// copied from those types.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
      // A null array stays null when marked specified, so presence comes only from assigning an
      // array.
      set { if (value == (_user_uuid == null)) _user_uuid = value ? this.user_uuid : (byte[])null; }
    }
    private bool ShouldSerializeuser_uuid() { return user_uuidSpecified; }
    private void Resetuser_uuid() { user_uuidSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string username
    {
      // An absent username reads as "", and usernameSpecified separates it from a sent empty
      // string.
      get { return _username ?? ""; }
      set { _username = value; OnPropertyChanged(nameof(username)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool usernameSpecified
    {
      get { return _username != null; }
      set { if (value == (_username == null)) _username = value ? this.username : (string)null; }
    }
    private bool ShouldSerializeusername() { return usernameSpecified; }
    private void Resetusername() { usernameSpecified = false; }

    /// <summary>
    /// The target is a nested Gid message, and null omits tag 4.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"access_control_target_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid access_control_target_gid
    {
      get { return _access_control_target_gid; }
      set { _access_control_target_gid = value; OnPropertyChanged(nameof(access_control_target_gid)); }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Net.AddrIp client_ip
    {
      get { return _client_ip; }
      set { _client_ip = value; OnPropertyChanged(nameof(client_ip)); }
    }
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Notifies subscribers on every setter call, passing only the property name.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
    /// <summary>
    /// Lazily created store for wire fields this contract does not declare, kept so they survive
    /// re-serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
