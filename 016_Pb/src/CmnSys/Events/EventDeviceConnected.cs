/*
 * Defines a protobuf-net message that reports a device with an optional string id, an optional
 * root type enum, an optional Gid reference and a repeated list of Gids. Scalar fields sit in
 * nullable backing fields so that absence stays distinct from the default the getters return. The
 * *Specified and ShouldSerialize* members tell the serializer which fields to write. Setters raise
 * PropertyChanged, while the list has no setter and is filled in place.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using System.Collections.Generic;
namespace Pb.CmnSys.Events
  {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventDeviceConnected")]
  public class EventDeviceConnected : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    
    private string _device_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string device_id
    {
      get { return _device_id ?? ""; }
      set { _device_id = value; OnPropertyChanged("device_id"); }
    }
    [XmlIgnore(), Browsable(false)]
    public bool device_idSpecified
    {
      get { return _device_id != null; }
      set { if (value == (_device_id == null)) _device_id = value ? this.device_id : (string)null; }
    }
    private bool ShouldSerializedevice_id() { return device_idSpecified; }
    private void Resetdevice_id() { device_idSpecified = false; }

    private Pb.CmnSys.SystemInfos.RootType? _root_type;
    /// <summary>
    /// Tags 1, 3, 4 and 5 identify the fields on the wire, and renumbering them breaks reading of
    /// payloads already written. TwosComplement writes the enum's integer value as a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"root_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.CmnSys.SystemInfos.RootType root_type
    {
      get { return _root_type ?? Pb.CmnSys.SystemInfos.RootType.ROOT_TYPE_UNKNOWN; }
      set { _root_type = value; OnPropertyChanged("root_type"); }
    }
    [XmlIgnore(), Browsable(false)]
    public bool root_typeSpecified
    {
      get { return _root_type != null; }
      // Only changes state when it differs: true on an unset root_type stores ROOT_TYPE_UNKNOWN,
      // and false on a set one clears it to null.
      set { if (value == (_root_type == null)) _root_type = value ? this.root_type : (Pb.CmnSys.SystemInfos.RootType?)null; }
    }
    private bool ShouldSerializeroot_type() { return root_typeSpecified; }
    private void Resetroot_type() { root_typeSpecified = false; }

    private Gid _device_gid;
    /// <summary>
    /// A reference with no Specified flag: null means absent and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid device_gid
    {
      get { return _device_gid; }
      set { _device_gid = value; OnPropertyChanged("device_gid"); }
    }

    /// <summary>
    /// Readonly with no setter, so deserialization appends into this same instance. Add or Clear on
    /// it raises no PropertyChanged.
    /// </summary>
    private readonly List<Gid> _entity_gids = new List<Gid> ();
    [global::ProtoBuf.ProtoMember(5, Name=@"entity_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Gid> entity_gids
    {
      get { return _entity_gids; }
    }

    private global::ProtoBuf.IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  }
