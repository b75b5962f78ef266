/*
 * Holds one event record as a protobuf-net message: who acted (user id, name and uuid), from which
 * client (id, name and address), what kind of change it was, and which rule it touched (id, name,
 * description and usage flags). Each value or string field is kept in a nullable backing field, so
 * "never set" differs from "set to the default". Getters hide that difference by returning 0, an
 * empty string or DB_CHANGE_TYPE_UNKNOWN, while the Specified flags and the ShouldSerialize
 * methods that protobuf-net consults expose it. Setters raise PropertyChanged so bound views
 * refresh.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;


namespace Pb.CmnSys.Events
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventUserRule")]
  public class EventUserRule : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Null means unset or cleared; user_id then reads 0, so only user_idSpecified tells an unset
    /// id from a real 0.
    /// </summary>
    private uint? _user_id;
    private string _user_name;
    private Pb.Legacy.Eagle.Uuid _client_id;
    private string _client_name;
    private DbChangeType? _change_type;
    private Pb.Legacy.Eagle.Uuid _rule_id;
    private string _rule_name;
    private string _rule_description;
    private uint? _rule_usage_flags;

    /// <summary>
    /// FixedSize writes the id as a 4-byte fixed32 rather than a varint. Tag and format must match
    /// every reader of this message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint user_id
    {
      get { return _user_id ?? default(uint); }
      // Any assignment marks the field present, even 0, so a set 0 is written to the wire and an
      // unset id is not.
      set { _user_id = value; OnPropertyChanged("user_id");}
    }

    [XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_idSpecified
    {
      get { return _user_id != null; }
      // Acts only when the requested state differs from the current one. For example, true on an
      // unset field stores the getter's default 0, and false on _user_id 5 makes it null, so
      // user_id reads 0. No PropertyChanged is raised.
      set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (uint?)null; }
    }
    /// <summary>
    /// protobuf-net finds this method and Resetuser_id by naming convention; both go through the
    /// Specified flag.
    /// </summary>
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

    /// <summary>
    /// Reference type with no Specified flag: null is the only absent state, and DefaultValue(null)
    /// declares that.
    /// </summary>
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

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"change_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DbChangeType change_type
    {
      // An absent change type reads as DB_CHANGE_TYPE_UNKNOWN, which is also the value that
      // change_typeSpecified = true stores.
      get { return _change_type ?? DbChangeType.DB_CHANGE_TYPE_UNKNOWN; }
      set { _change_type = value; OnPropertyChanged("change_type");}
    }

    [XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool change_typeSpecified
    {
      get { return _change_type != null; }
      set { if (value == (_change_type == null)) _change_type = value ? this.change_type : (DbChangeType?)null; }
    }
    private bool ShouldSerializechange_type() { return change_typeSpecified; }
    private void Resetchange_type() { change_typeSpecified = false; }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"rule_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Legacy.Eagle.Uuid rule_id
    {
      get { return _rule_id; }
      set { _rule_id = value; OnPropertyChanged("rule_id");}
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"rule_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rule_name
    {
      get { return _rule_name ?? ""; }
      set { _rule_name = value; OnPropertyChanged("rule_name");}
    }

    [XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rule_nameSpecified
    {
      get { return _rule_name != null; }
      set { if (value == (_rule_name == null)) _rule_name = value ? this.rule_name : null; }
    }
    private bool ShouldSerializerule_name() { return rule_nameSpecified; }
    private void Resetrule_name() { rule_nameSpecified = false; }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"rule_description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rule_description
    {
      get { return _rule_description ?? ""; }
      set { _rule_description = value; OnPropertyChanged("rule_description");}
    }

    [XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rule_descriptionSpecified
    {
      get { return _rule_description != null; }
      set { if (value == (_rule_description == null)) _rule_description = value ? this.rule_description : null; }
    }
    private bool ShouldSerializerule_description() { return rule_descriptionSpecified; }
    private void Resetrule_description() { rule_descriptionSpecified = false; }

    /// <summary>
    /// TwosComplement encodes these flags as a plain varint, unlike the fixed32 used for user_id.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"rule_usage_flags", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint rule_usage_flags
    {
      get { return _rule_usage_flags ?? default(uint); }
      set { _rule_usage_flags = value; OnPropertyChanged("rule_usage_flags");}
    }

    [XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rule_usage_flagsSpecified
    {
      get { return _rule_usage_flags != null; }
      set { if (value == (_rule_usage_flags == null)) _rule_usage_flags = value ? this.rule_usage_flags : (uint?)null; }
    }
    private bool ShouldSerializerule_usage_flags() { return rule_usage_flagsSpecified; }
    private void Resetrule_usage_flags() { rule_usage_flagsSpecified = false; }
    private byte[] _user_uuid;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] user_uuid
    {
      // The getter returns the stored reference unchanged, so an unset uuid reads as null rather
      // than as an empty array, unlike the string fields.
      get { return _user_uuid ?? null; }
      set { _user_uuid = value; OnPropertyChanged("user_uuid"); }
    }

    [XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_uuidSpecified
    {
        get { return _user_uuid != null; }
        // The getter yields null for an unset array, so setting true while it is null leaves it
        // null; only false, which drops a held array, changes anything.
        set { if (value == (user_uuid == null))_user_uuid = value ? this.user_uuid : null; }
    }
    private bool ShouldSerializeuser_uuid() { return user_uuidSpecified; }
    private void Resetuser_uuid() { user_uuidSpecified = false; }

    private Pb.Net.AddrIp _client_ip;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Net.AddrIp client_ip
    {
      get { return _client_ip; }
      set { _client_ip = value; OnPropertyChanged("client_ip"); }
    }

 

    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Every public value setter calls this; with no subscribers the null-conditional call does
    /// nothing. Specified and Reset changes skip it.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
        /// <summary>
        /// Keeps wire fields this class does not declare, so protobuf-net can write them back when
        /// it serializes again. It is created lazily, only when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }

}
