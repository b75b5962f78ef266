/*
 * Holds the same six optional fields as EventUserCloudAnonymousClaimCalled, with identical
 * numbers, names and wire formats; only the contract name differs, so their bytes are
 * interchangeable. Each nullable backing field marks presence, getters substitute defaults, and
 * the Specified, ShouldSerialize and Reset members let protobuf-net skip absent fields. Setters
 * notify PropertyChanged listeners, and unknown fields are retained through the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace Pb.CmnSys.Events
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventUserCloudAnonymousClaimStatusUpdateCalled")]
  public class EventUserCloudAnonymousClaimStatusUpdateCalled : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Presence is carried by nullness here, which is why the public property alone cannot show
    /// whether an id was sent.
    /// </summary>
    private uint? _user_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint user_id
    {
      // Example: after reading a message without field 1, user_id gives 0 and user_idSpecified
      // gives false; after setting user_id = 0, both give 0 and true, and the id is written as
      // four bytes.
      get { return _user_id ?? default(uint); }
      set { _user_id = value; OnPropertyChanged("user_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool user_idSpecified
    {
      get { return _user_id != null; }
      // Setting true on an id that is already present leaves its value alone, since the condition
      // only holds when the state actually changes.
      set { if (value == (_user_id == null)) _user_id = value ? user_id : (uint?)null; }
    }
    private bool ShouldSerializeuser_id() { return user_idSpecified; }
    /// <summary>
    /// Clearing goes through the Specified setter, so a reset raises no change notification.
    /// </summary>
    private void Resetuser_id() { user_idSpecified = false; }

    private string _user_name;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_name
    {
      // Unset strings read as "", so compare against user_nameSpecified rather than the empty
      // string to detect absence.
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
      // The getter returns the stored array itself, so changes made through the returned reference
      // alter this message's content without any notification.
      get { return _client_id ?? (null); }
      set { _client_id = value; OnPropertyChanged("client_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool client_idSpecified
    {
      get { return _client_id != null; }
      // Passing false drops the array so it is no longer written; passing true while unset leaves
      // it null.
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

    private byte[] _user_uuid;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] user_uuid
    {
      get { return _user_uuid ?? (null); }
      set { _user_uuid = value; OnPropertyChanged("user_uuid"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool user_uuidSpecified
    {
      get { return _user_uuid != null; }
      set { if (value == (_user_uuid == null)) _user_uuid = value ? user_uuid : (byte[])null; }
    }
    private bool ShouldSerializeuser_uuid() { return user_uuidSpecified; }
    private void Resetuser_uuid() { user_uuidSpecified = false; }

    /// <summary>
    /// Starts null and stays out of the output until an address object is assigned.
    /// </summary>
    private global::Pb.Net.AddrIp _client_ip = null;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Net.AddrIp client_ip
    {
      get { return _client_ip; }
      set { _client_ip = value; OnPropertyChanged("client_ip"); }
    }
    /// <summary>
    /// Raised by every public property setter with the property's name; the Specified setters, list
    /// contents and extension data do not raise it.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
      PropertyChangedEventHandler handler = PropertyChanged;
      if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Created on first need when protobuf-net calls GetExtensionObject with createIfMissing true;
    /// otherwise it can stay null.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
