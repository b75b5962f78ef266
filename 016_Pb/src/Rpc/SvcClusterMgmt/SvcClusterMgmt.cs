/*
 * Declares protobuf-net message contracts for removing a member and for validating device
 * certificates. RemoveReq carries two optional byte arrays and an optional uint member_type, with
 * presence tracked by null. RemoveRsp and ValidateDeviceCertificatesReq declare no fields, and
 * ValidateDeviceCertificatesRsp returns a list of Gid entries filled in place. Value setters raise
 * PropertyChanged and unknown wire fields are kept in a lazily created extension object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.Rpc.SvcClusterMgmt
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RemoveReq")]
  public partial class RemoveReq : global::ProtoBuf.IExtensible , INotifyPropertyChanged
  {
    public RemoveReq() {}
    
    /// <summary>
    /// Held by reference and not copied on get or set, so changing the array after assignment
    /// changes what is serialized. Null means field 1 is absent; an empty array is present and is
    /// written as tag 0x0A with length 0.
    /// </summary>
    private byte[] _server_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"server_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] server_id
    {
      get { return _server_id; }
      set { _server_id = value; OnPropertyChanged("server_id"); }
    }
    /// <summary>
    /// Field 2, tag 0x12, with the same rule that null means absent, as for server_id.
    /// </summary>
    private byte[] _cluster_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cluster_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] cluster_id
    {
      get { return _cluster_id; }
      set { _cluster_id = value; OnPropertyChanged("cluster_id"); }
    }
    /// <summary>
    /// A plain varint after tag 0x18; unset reads as 0, so member_typeSpecified is the only way to
    /// tell an explicit 0 from absence.
    /// </summary>
    private global::System.Nullable<uint> _member_type;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"member_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint member_type
    {
      get { return _member_type ?? default(uint); }
      set { _member_type = value; OnPropertyChanged("member_type"); }
    }
  
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool server_idSpecified
    {
      get => _server_id != null;
      set
      {
        // Acts only when presence would change.
        bool useValue = (value == (_server_id == null));
        // Marking absent sets the array to null; marking present reassigns the current array,
        // which is null while unset, so presence comes from assigning a non-null array to
        // server_id.
        if (useValue) _server_id = value ? this.server_id : (byte[])null;
      }
    }
    private bool ShouldSerializeserver_id() => server_idSpecified;
    private void Resetserver_id() => server_idSpecified = false;

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool cluster_idSpecified
    {
      get => _cluster_id != null;
      set
      {
        bool useValue = (value == (_cluster_id == null));
        // Same as server_idSpecified: false drops the array, and presence follows from assigning a
        // non-null cluster_id.
        if (useValue) _cluster_id = value ? this.cluster_id : (byte[])null;
      }
    }
    private bool ShouldSerializecluster_id() => cluster_idSpecified;
    private void Resetcluster_id() => cluster_idSpecified = false;

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool member_typeSpecified
    {
      get => _member_type != null;
      set
      {
        bool useValue = (value == (_member_type == null));
        // Marking present while unset stores 0, which is then written as tag 0x18 followed by
        // 0x00.
        if (useValue) _member_type = value ? this.member_type : (uint?)null;
      }
    }
    private bool ShouldSerializemember_type() => member_typeSpecified;
    private void Resetmember_type() => member_typeSpecified = false;
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RemoveRsp")]
  public partial class RemoveRsp : global::ProtoBuf.IExtensible , INotifyPropertyChanged
  {
    /// <summary>
    /// No fields are declared, so an empty RemoveRsp serializes to zero bytes unless unknown fields
    /// were kept from an earlier read.
    /// </summary>
    public RemoveRsp() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ValidateDeviceCertificatesReq")]
  public partial class ValidateDeviceCertificatesReq : global::ProtoBuf.IExtensible , INotifyPropertyChanged
  {
    /// <summary>
    /// Also carries no fields, so the request's content on the wire is only any preserved unknown
    /// fields.
    /// </summary>
    public ValidateDeviceCertificatesReq() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ValidateDeviceCertificatesRsp")]
  public partial class ValidateDeviceCertificatesRsp : global::ProtoBuf.IExtensible , INotifyPropertyChanged
  {
    public ValidateDeviceCertificatesRsp() {}
    
    /// <summary>
    /// Readonly and never null; protobuf-net appends each incoming Gid, each carried as its own
    /// field 1 record, and an empty list writes nothing. List changes raise no PropertyChanged.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.Gid> _device_gids = new global::System.Collections.Generic.List<Pb.CmnSys.Gid>();
    [global::ProtoBuf.ProtoMember(1, Name=@"device_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Pb.CmnSys.Gid> device_gids
    {
      get { return _device_gids; }
    }
  
    
    /// <summary>
    /// Created on demand through GetExtensionObject and kept per instance, so unknown fields from
    /// one message never leak into another.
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

}
