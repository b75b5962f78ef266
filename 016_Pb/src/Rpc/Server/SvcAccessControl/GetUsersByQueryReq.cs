/*
 * Pairs the client's GetUsersByQueryReq at tag 1 with the calling client's session bytes at tag 2,
 * as one protobuf-net message for the server side. Both members are optional and their presence is
 * judged by null. The property setters announce changes through PropertyChanged, and unrecognised
 * incoming fields are held in extensionObject.
 */
namespace Pb.Rpc.Server.SvcAccessControl
{
  using global::System;
  using global::System.ComponentModel;
  using global::System.Xml.Serialization;
  using global::ProtoBuf;

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GetUsersByQueryReq")]
  public class GetUsersByQueryReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::Pb.Rpc.Client.SvcAccessControl.GetUsersByQueryReq _base_param;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"base_param", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Rpc.Client.SvcAccessControl.GetUsersByQueryReq base_param
    {
      get { return _base_param; }
      // No comparison is made before notifying, so assigning the same value again still raises
      // PropertyChanged.
      set { _base_param = value; this.OnPropertyChanged(nameof(base_param)); }
    }

    private byte[] _client_session;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"client_session", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] client_session
    {
      // Nothing is allocated here: default(byte[]) is null, so reading an unset session returns
      // null.
      get { return _client_session ?? (_client_session = default(byte[])); }
      set { _client_session = value; OnPropertyChanged(nameof(client_session)); }
    }
    // <summary>Gets or sets whether the "client_session" property value is explicitly specified [default: false]</summary>
    [XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_sessionSpecified { get { return _client_session != null; } set { if(value == (_client_session==null)) _client_session = value ? client_session : (byte[])null; } }
    private bool ShouldSerializeclient_session() { return client_sessionSpecified; }
    /// <summary>
    /// Companion of ShouldSerialize that returns the member to unspecified by nulling the field
    /// through the Specified setter.
    /// </summary>
    private void Resetclient_session() { client_sessionSpecified = false; }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
        var handler = this.PropertyChanged;
        if (handler != null)
        {
            handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    /// <summary>
    /// Holds fields from the wire that this contract has no member for.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
