/*
 * Defines the protobuf-net message for a change to a user's site view. It carries the shared user
 * and client fields, plus a repeated list of AuditValueTrackingEntry items at tag 6 and client_ip
 * at tag 7. Scalar, string and byte-array fields use null backing fields for presence, with
 * ShouldSerialize and Reset hooks. The list and client_ip need no flag: an empty list and a null
 * address are simply not written. Setters raise PropertyChanged, but changes to the list's
 * contents do not.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Pb.CmnSys.Events {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventUserSiteViewModify")]
  public class EventUserSiteViewModify : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    public EventUserSiteViewModify() {}
    private global::System.Nullable<uint> _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint user_id
    {
      // An absent id reads as 0, so check user_idSpecified to tell a missing id from a real id of
      // 0.
      get { return _user_id ?? default(uint); }
      set { _user_id = value; OnPropertyChanged("user_id"); }
    }

    /// <summary>Gets or sets whether the "user_id" field is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool user_idSpecified
    {
      get { return _user_id != null; }
      set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (uint?)null; }
    }
    private bool ShouldSerializeuser_id() { return user_idSpecified; }
    private void Resetuser_id() { user_idSpecified = false; }

    private string _user_name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_name
    {
      get { return _user_name ?? ""; }
      set { _user_name = value; OnPropertyChanged("user_name"); }
    }

    /// <summary>Gets or sets whether the "user_name" field is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool user_nameSpecified
    {
      get { return _user_name != null; }
      set { if (value == (_user_name == null)) _user_name = value ? this.user_name : null; }
    }
    private bool ShouldSerializeuser_name() { return user_nameSpecified; }
    private void Resetuser_name() { user_nameSpecified = false; }

    private byte[] _client_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] client_id
    {
      get { return _client_id ?? null; }
      set { _client_id = value; OnPropertyChanged("client_id"); }
    }

    /// <summary>Gets or sets whether the "client_id" field is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool client_idSpecified
    {
      get { return _client_id != null; }
      set { if (value == (_client_id == null)) _client_id = value ? this.client_id : (byte[])null; }
    }
    private bool ShouldSerializeclient_id() { return client_idSpecified; }
    private void Resetclient_id() { client_idSpecified = false; }

    private string _client_name;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"client_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_name
    {
      get { return _client_name ?? ""; }
      set { _client_name = value; OnPropertyChanged("client_name"); }
    }

    /// <summary>Gets or sets whether the "client_name" field is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool client_nameSpecified
    {
      get { return _client_name != null; }
      set { if (value == (_client_name == null)) _client_name = value ? this.client_name : null; }
    }
    private bool ShouldSerializeclient_name() { return client_nameSpecified; }
    private void Resetclient_name() { client_nameSpecified = false; }

    private byte[] _user_uuid;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] user_uuid
    {
      get { return _user_uuid ?? null; }
      set { _user_uuid = value; OnPropertyChanged("user_uuid"); }
    }

    /// <summary>Gets or sets whether the "user_uuid" field is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool user_uuidSpecified
    {
      get { return _user_uuid != null; }
      set { if (value == (_user_uuid == null)) _user_uuid = value ? this.user_uuid : (byte[])null; }
    }
    private bool ShouldSerializeuser_uuid() { return user_uuidSpecified; }
    private void Resetuser_uuid() { user_uuidSpecified = false; }

    /// <summary>
    /// Readonly and created up front, so the list is never null and cannot be replaced.
    /// protobuf-net fills it on deserialization by adding items, so decoding into an instance that
    /// already holds entries appends to them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AuditValueTrackingEntry> _changed_values_list = new global::System.Collections.Generic.List<AuditValueTrackingEntry>();
    /// <summary>
    /// Repeated field: each entry is written as its own tag-6 element in list order. There is no
    /// IsRequired or Specified flag, and an empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, Name=@"changed_values_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AuditValueTrackingEntry> changed_values_list
    {
      // Getter only, so callers change the contents with Add, Remove or Clear, and none of these
      // raise PropertyChanged.
      get { return _changed_values_list; }
    }

    private global::Pb.Net.AddrIp _client_ip;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Net.AddrIp client_ip
    {
      get { return _client_ip; }
      set { _client_ip = value; OnPropertyChanged("client_ip"); }
    }

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Called only from the settable properties; the list and the Specified flags never reach it.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
        var handler = PropertyChanged;
        if (handler != null) handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Keeps undeclared tags from a decoded message so they are re-emitted on serialization;
    /// allocated only when protobuf-net asks for it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
