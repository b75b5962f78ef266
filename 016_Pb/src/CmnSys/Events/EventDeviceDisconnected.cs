/*
 * Defines a protobuf-net message that reports a device going away, with the same shape as the
 * connect message: an optional id string, an optional root type enum, a device Gid and a repeated
 * entity Gid list. Nullable backing fields let the getters return "" or ROOT_TYPE_UNKNOWN while
 * *Specified reports whether a value was actually supplied. ShouldSerialize* relies on those flags
 * so unset scalars are not written. Setters raise PropertyChanged; the list is mutated in place.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using System.Collections.Generic;
namespace Pb.CmnSys.Events
  {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventDeviceDisconnected")]
  public class EventDeviceDisconnected : global::ProtoBuf.IExtensible, INotifyPropertyChanged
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
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"root_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.CmnSys.SystemInfos.RootType root_type
    {
      // An unset root_type reads as ROOT_TYPE_UNKNOWN, so check root_typeSpecified before treating
      // that value as sent.
      get { return _root_type ?? Pb.CmnSys.SystemInfos.RootType.ROOT_TYPE_UNKNOWN; }
      set { _root_type = value; OnPropertyChanged("root_type"); }
    }
    [XmlIgnore(), Browsable(false)]
    public bool root_typeSpecified
    {
      get { return _root_type != null; }
      // Example: with _root_type null, assigning true stores ROOT_TYPE_UNKNOWN; assigning true
      // again does nothing. Assigning false then sets it back to null.
      set { if (value == (_root_type == null)) _root_type = value ? this.root_type : (Pb.CmnSys.SystemInfos.RootType?)null; }
    }
    private bool ShouldSerializeroot_type() { return root_typeSpecified; }
    private void Resetroot_type() { root_typeSpecified = false; }

    private Gid _device_gid;
    /// <summary>
    /// Tag 4 here, and tag 3 is the root type; keep these numbers fixed for wire compatibility.
    /// Null means absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid device_gid
    {
      get { return _device_gid; }
      set { _device_gid = value; OnPropertyChanged("device_gid"); }
    }

    /// <summary>
    /// Tag 5, repeated. Deserialization fills this readonly instance, and an empty list writes
    /// nothing.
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

    /// <summary>
    /// Lazily creates the holder for unknown fields only when asked, so plain instances carry no
    /// extension object.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  }
