/*
 * Defines the protobuf-net message for a triggered user macro. It carries the same user and client
 * fields as the other event contracts, plus an unsigned macro value at tag 5, with user_uuid and
 * client_ip at tags 6 and 7. Optional scalars, strings and byte arrays count as present when their
 * backing field is non-null, and protobuf-net calls the private ShouldSerialize and Reset methods
 * to skip or clear them. Each setter raises PropertyChanged after storing its value, while the
 * Specified setters change presence silently.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Pb.CmnSys.Events {
  /// <summary>
  /// Every tag is declared with IsRequired = false, so a decoded message may lack any of them.
  /// Readers should check the Specified flags before trusting a 0 or an empty value.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventUserMacroTriggered")]
  public class EventUserMacroTriggered : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    public EventUserMacroTriggered() {}
    private global::System.Nullable<uint> _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint user_id
    {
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

    /// <summary>
    /// Null marks the macro value as absent; any assigned number, including 0, is kept and written.
    /// </summary>
    private global::System.Nullable<uint> _macroVal;
    /// <summary>
    /// TwosComplement writes macroVal as a plain varint. 127 takes one byte, 128 takes two, and
    /// values from 2^28 upward take five, so unlike the FixedSize user_id it shrinks for small
    /// values.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"macroVal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint macroVal
    {
      // An absent macro value reads as 0, so use macroValSpecified to tell it apart from a
      // triggered value of 0.
      get { return _macroVal ?? default(uint); }
      set { _macroVal = value; OnPropertyChanged("macroVal"); }
    }

    /// <summary>Gets or sets whether the "macroVal" field is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool macroValSpecified
    {
      get { return _macroVal != null; }
      // Example: macroValSpecified = true on a fresh instance stores 0 and makes tag 5 present.
      // After macroVal = 7, setting the flag to false clears the field to null without raising
      // PropertyChanged.
      set { if (value == (_macroVal == null)) _macroVal = value ? this.macroVal : (uint?)null; }
    }
    private bool ShouldSerializemacroVal() { return macroValSpecified; }
    private void ResetmacroVal() { macroValSpecified = false; }

    private byte[] _user_uuid;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
    /// Presence is non-null only; there is no Specified flag, and a null address is not written.
    /// </summary>
    private global::Pb.Net.AddrIp _client_ip;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Net.AddrIp client_ip
    {
      get { return _client_ip; }
      set { _client_ip = value; OnPropertyChanged("client_ip"); }
    }

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
        var handler = PropertyChanged;
        if (handler != null) handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Holds tags not declared here so that they survive a decode and re-encode round trip. It is
    /// created only on demand.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
