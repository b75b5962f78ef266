/*
 * Holds one protobuf-net message describing a license change for a user: user id, user name,
 * client id, client name, client IP and a repeated list of audit value-tracking entries. The
 * optional fields use nullable backing storage with Specified, ShouldSerialize and Reset members
 * so that only present values are written. The list is created with the object and filled in
 * place, both by callers and by the serializer. Setters notify PropertyChanged, and unrecognised
 * fields are retained in the extension object.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace Pb.CmnSys.Events
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventUserLicenseModify")]
  public class EventUserLicenseModify : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Unlike the fixed 32-bit user_id of the other event classes, field 1 here is a byte array, so
    /// the two kinds of message do not decode each other's user id.
    /// </summary>
    private byte[] _user_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] user_id
    {
      // Returns null when the id is absent; there is no substitute default for arrays.
      get { return _user_id ?? (null); }
      set { _user_id = value; OnPropertyChanged("user_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool user_idSpecified
    {
      get { return _user_id != null; }
      // Turning the flag off nulls the stored id so field 1 is omitted on the next write.
      set { if (value == (_user_id == null)) _user_id = value ? user_id : (byte[])null; }
    }
    private bool ShouldSerializeuser_id() { return user_idSpecified; }
    private void Resetuser_id() { user_idSpecified = false; }

    private string _user_name;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_name
    {
      // Reading an absent name gives "", and nothing is written for it unless a value, even "",
      // was assigned.
      get { return _user_name ?? ""; }
      set { _user_name = value; OnPropertyChanged("user_name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool user_nameSpecified
    {
      get { return _user_name != null; }
      set { if (value == (_user_name == null)) _user_name = value ? user_name : (string)null; }
    }
    private bool ShouldSerializeuser_name() { return user_nameSpecified; }
    private void Resetuser_name() { user_nameSpecified = false; }

    private byte[] _client_id;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] client_id
    {
      get { return _client_id ?? (null); }
      set { _client_id = value; OnPropertyChanged("client_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool client_idSpecified
    {
      get { return _client_id != null; }
      set { if (value == (_client_id == null)) _client_id = value ? client_id : (byte[])null; }
    }
    private bool ShouldSerializeclient_id() { return client_idSpecified; }
    private void Resetclient_id() { client_idSpecified = false; }

    private string _client_name;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"client_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_name
    {
      get { return _client_name ?? ""; }
      set { _client_name = value; OnPropertyChanged("client_name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool client_nameSpecified
    {
      get { return _client_name != null; }
      set { if (value == (_client_name == null)) _client_name = value ? client_name : (string)null; }
    }
    private bool ShouldSerializeclient_name() { return client_nameSpecified; }
    private void Resetclient_name() { client_nameSpecified = false; }

    /// <summary>
    /// The client address is number 5 here, not 6 as in the other event classes, so the numbering
    /// must not be aligned with them.
    /// </summary>
    private global::Pb.Net.AddrIp _client_ip = null;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Net.AddrIp client_ip
    {
      get { return _client_ip; }
      set { _client_ip = value; OnPropertyChanged("client_ip"); }
    }

    /// <summary>
    /// Readonly and created up front, so the property never returns null and the serializer appends
    /// decoded entries into this same instance.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AuditValueTrackingEntry> _changed_values_list = new global::System.Collections.Generic.List<AuditValueTrackingEntry>();
    /// <summary>
    /// A repeated field: each entry is written in order as its own field-6 record, and an empty
    /// list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(6, Name=@"changed_values_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AuditValueTrackingEntry> changed_values_list
    {
      // Has no setter; callers add, remove or clear entries on the returned list, and none of
      // those changes raise PropertyChanged.
      get { return _changed_values_list; }
    }
    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
      // Handlers run synchronously on the thread that set the property.
      PropertyChangedEventHandler handler = PropertyChanged;
      if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Holds unknown fields from incoming data so that re-serialising this object writes them back
    /// out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
