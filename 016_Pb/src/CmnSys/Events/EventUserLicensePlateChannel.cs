/*
 * Carries a protobuf-net event message recording a user, a client, a DbChangeType value and a
 * name, along with the client address. Each scalar field keeps a nullable or reference backing
 * field where null means absent, and a getter that substitutes a default. A Specified property
 * plus ShouldSerialize/Reset hooks let protobuf-net skip absent fields. Each setter raises
 * PropertyChanged, and fields with undeclared tags are kept in an extension object across a decode
 * and re-encode.
 */
using System;
using System.ComponentModel;

namespace Pb.CmnSys.Events
{
  [global::ProtoBuf.ProtoContract(Name = @"EventUserLicensePlateChannel")]
  [global::System.Serializable]
  public class EventUserLicensePlateChannel : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    public EventUserLicensePlateChannel() {}
    
    private uint? _user_id;
    /// <summary>
    /// FixedSize encodes user_id as a 4-byte fixed32 rather than a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint user_id
    {
      get { return _user_id ?? default(uint); }
      // Assigning any value, including 0, marks tag 1 present and raises PropertyChanged even when
      // the value is unchanged.
      set { _user_id = value; OnPropertyChanged("user_id"); }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [System.ComponentModel.Browsable(false)]
      public bool user_idSpecified
      {
        get { return _user_id != null; }
        // Only a change of state does anything: true on an absent field stores 0 without an event,
        // false clears to null.
        set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (uint?)null; }
      }
      /// <summary>
      /// protobuf-net consults ShouldSerialize&lt;member&gt; before writing each member, so absent
      /// fields are omitted; Reset&lt;member&gt; clears presence for ComponentModel.
      /// </summary>
      private bool ShouldSerializeuser_id() => user_idSpecified;
      private void Resetuser_id() => user_idSpecified = false;

    private string _user_name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_name
    {
      get { return _user_name ?? ""; }
      set { _user_name = value; OnPropertyChanged("user_name"); }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [System.ComponentModel.Browsable(false)]
      public bool user_nameSpecified
      {
        get { return _user_name != null; }
        set { if (value == (_user_name == null)) _user_name = value ? this.user_name : (string)null; }
      }
      private bool ShouldSerializeuser_name() => user_nameSpecified;
      private void Resetuser_name() => user_nameSpecified = false;

    /// <summary>
    /// Here client_id is a raw byte array at tag 3 rather than a message type, so it has a
    /// Specified pair and the getter returns the stored array itself, or null when absent.
    /// </summary>
    private byte[] _client_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] client_id
    {
      get { return _client_id ?? default(byte[]); }
      set { _client_id = value; OnPropertyChanged("client_id"); }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [System.ComponentModel.Browsable(false)]
      public bool client_idSpecified
      {
        get { return _client_id != null; }
        set { if (value == (_client_id == null)) _client_id = value ? this.client_id : default(byte[]); }
      }
      private bool ShouldSerializeclient_id() => client_idSpecified;
      private void Resetclient_id() => client_idSpecified = false;

    private string _client_name;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"client_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_name
    {
      get { return _client_name ?? ""; }
      set { _client_name = value; OnPropertyChanged("client_name"); }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [System.ComponentModel.Browsable(false)]
      public bool client_nameSpecified
      {
        get { return _client_name != null; }
        set { if (value == (_client_name == null)) _client_name = value ? this.client_name : (string)null; }
      }
      private bool ShouldSerializeclient_name() => client_nameSpecified;
      private void Resetclient_name() => client_nameSpecified = false;

    private DbChangeType? _change_type;
    /// <summary>
    /// TwosComplement writes the enum's integer value as a plain varint; a negative value would
    /// take ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"change_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DbChangeType change_type
    {
      // Absent reads as DB_CHANGE_TYPE_UNKNOWN, so a missing field and an explicit UNKNOWN look
      // alike unless change_typeSpecified is checked; assigning UNKNOWN still marks the field
      // present and writes tag 5.
      get { return _change_type ?? DbChangeType.DB_CHANGE_TYPE_UNKNOWN; }
      set { _change_type = value; OnPropertyChanged("change_type"); }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [System.ComponentModel.Browsable(false)]
      public bool change_typeSpecified
      {
        get { return _change_type != null; }
        // True on an absent field stores DB_CHANGE_TYPE_UNKNOWN straight into the backing field
        // without raising PropertyChanged; false clears it to null.
        set { if (value == (_change_type == null)) _change_type = value ? this.change_type : (DbChangeType?)null; }
      }
      private bool ShouldSerializechange_type() => change_typeSpecified;
      private void Resetchange_type() => change_typeSpecified = false;

    private string _name;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      // Absent and empty both read as "", and nameSpecified separates them.
      get { return _name ?? ""; }
      set { _name = value; OnPropertyChanged("name"); }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [System.ComponentModel.Browsable(false)]
      public bool nameSpecified
      {
        get { return _name != null; }
        set { if (value == (_name == null)) _name = value ? this.name : (string)null; }
      }
      private bool ShouldSerializename() => nameSpecified;
      private void Resetname() => nameSpecified = false;

    private byte[] _user_uuid;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] user_uuid
    {
      // Returns the stored array, not a copy, so edits to its bytes bypass PropertyChanged; absent
      // reads as null.
      get { return _user_uuid ?? default(byte[]); }
      set { _user_uuid = value; OnPropertyChanged("user_uuid"); }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [System.ComponentModel.Browsable(false)]
      public bool user_uuidSpecified
      {
        get { return _user_uuid != null; }
        set { if (value == (_user_uuid == null)) _user_uuid = value ? this.user_uuid : default(byte[]); }
      }
      private bool ShouldSerializeuser_uuid() => user_uuidSpecified;
      private void Resetuser_uuid() => user_uuidSpecified = false;

    private global::Pb.Net.AddrIp _client_ip;
    /// <summary>
    /// Message-typed member: null means absent, and DefaultValue(null) marks null as the value to
    /// skip.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Net.AddrIp client_ip
    {
      get { return _client_ip; }
      set { _client_ip = value; OnPropertyChanged("client_ip"); }
    }
    /// <summary>
    /// Keeps wire fields with undeclared tags so a decoded message re-encodes them; created only
    /// when protobuf-net requests it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Raises the event with the literal property name passed by each setter, so renaming a
    /// property requires updating that string.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
