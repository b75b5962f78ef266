/*
 * Declares SyncParentReq and SyncParentRsp, two protobuf-net message contracts with no declared
 * fields, so a fresh instance serializes to an empty payload. Each keeps any unrecognized fields
 * read from the wire in its extension object, so they are written back out on re-serialization.
 * Each exposes a PropertyChanged event that no member shown here raises.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.Rpc.Client.SvcUsers {
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"SyncParentReq")]
  public partial class SyncParentReq : global::ProtoBuf.IExtensible , INotifyPropertyChanged
  {
    public SyncParentReq() {}
    
    /// <summary>
    /// Stays null until protobuf-net calls GetExtensionObject with createIfMissing true, which
    /// happens when unknown fields arrive.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"SyncParentRsp")]
  public partial class SyncParentRsp : global::ProtoBuf.IExtensible , INotifyPropertyChanged
  {
    public SyncParentRsp() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
  }
}
