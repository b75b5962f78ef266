/*
 * Carries only who acted (user id, name, uuid) and from which client (id, name, address) as a
 * protobuf-net message with change notification, with no fields for a change type or a target.
 * Nullable backing fields separate unset from default: getters return 0 or an empty string, while
 * the Specified flags and ShouldSerialize methods tell protobuf-net which tags to write.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;


namespace Pb.CmnSys.Events
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventUserRuleSetDefault")]
  public class EventUserRuleSetDefault : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// A null value means unset; user_id then reads 0.
    /// </summary>
    private uint? _user_id;
    private string _user_name;
    private Pb.Legacy.Eagle.Uuid _client_id;
    private string _client_name;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint user_id
    {
      get { return _user_id ?? default(uint); }
      // Storing any value, including 0, makes the field present and raises PropertyChanged.
      set { _user_id = value; OnPropertyChanged("user_id");}
    }

    [XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_idSpecified
    {
      get { return _user_id != null; }
      // Changes the field only when the requested state differs: true on an unset id stores 0, and
      // false clears a held id without raising PropertyChanged.
      set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (uint?)null; }
    }
    private bool ShouldSerializeuser_id() { return user_idSpecified; }
    private void Resetuser_id() { user_idSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_name
    {
      get { return _user_name ?? ""; }
      set { _user_name = value; OnPropertyChanged("user_name");}
    }

    [XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_nameSpecified
    {
      get { return _user_name != null; }
      set { if (value == (_user_name == null)) _user_name = value ? this.user_name : null; }
    }
    private bool ShouldSerializeuser_name() { return user_nameSpecified; }
    private void Resetuser_name() { user_nameSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Legacy.Eagle.Uuid client_id
    {
      get { return _client_id; }
      set { _client_id = value; OnPropertyChanged("client_id");}
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"client_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_name
    {
      get { return _client_name ?? ""; }
      set { _client_name = value; OnPropertyChanged("client_name");}
    }

    [XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_nameSpecified
    {
      get { return _client_name != null; }
      set { if (value == (_client_name == null)) _client_name = value ? this.client_name : null; }
    }
    private bool ShouldSerializeclient_name() { return client_nameSpecified; }
    private void Resetclient_name() { client_nameSpecified = false; }

    private byte[] _user_uuid;
    /// <summary>
    /// user_uuid is tag 5 here; each message class numbers its own tags, so the tag must not be
    /// copied from another class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] user_uuid
    {
      // Unset reads as null, not as an empty array.
      get { return _user_uuid ?? null; }
      set { _user_uuid = value; OnPropertyChanged("user_uuid"); }
    }

    [XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_uuidSpecified
    {
        get { return _user_uuid != null; }
        // When the array is null, setting true keeps it null because the getter supplies null;
        // only false has an effect.
        set { if (value == (user_uuid == null)) _user_uuid = value ? this.user_uuid : null; }
    }
    private bool ShouldSerializeuser_uuid() { return user_uuidSpecified; }
    private void Resetuser_uuid() { user_uuidSpecified = false; }

    private Pb.Net.AddrIp _client_ip;
    /// <summary>
    /// Null means absent; no Specified flag exists for this field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Net.AddrIp client_ip
    {
      get { return _client_ip; }
      set { _client_ip = value; OnPropertyChanged("client_ip"); }
    }

 

    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Specified and Reset calls bypass this, so they send no notification.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
        /// <summary>
        /// Holds unknown wire fields for round-tripping; allocated on demand when createIfMissing
        /// is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }

}
