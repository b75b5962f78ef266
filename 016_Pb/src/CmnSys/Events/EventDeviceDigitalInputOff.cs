/*
 * Defines a protobuf-net message for a digital input turning off: an optional device id string, a
 * device Gid, a repeated list of device Gids and a DigitalInputUid reference. The string sits in a
 * nullable field, so device_idSpecified and ShouldSerializedevice_id can keep an unset id out of
 * the payload while the getter hands out "". Each property setter fires PropertyChanged; the list
 * changes silently.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using System.Collections.Generic;
namespace Pb.CmnSys.Events
  {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventDeviceDigitalInputOff")]
  public class EventDeviceDigitalInputOff : global::ProtoBuf.IExtensible, INotifyPropertyChanged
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
      // Example: with _device_id null, assigning true compares true == true and stores "". With
      // "d1" stored, assigning false compares false == false and stores null. Any other assignment
      // changes nothing.
      set { if (value == (_device_id == null)) _device_id = value ? this.device_id : (string)null; }
    }
    private bool ShouldSerializedevice_id() { return device_idSpecified; }
    private void Resetdevice_id() { device_idSpecified = false; }

    private Gid _device_gid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid device_gid
    {
      get { return _device_gid; }
      set { _device_gid = value; OnPropertyChanged("device_gid"); }
    }

    /// <summary>
    /// Tag 10 is declared before tag 8; the numbers, not the declaration order, name each field in
    /// the payload. The list can only be read, so incoming items are added to it.
    /// </summary>
    private readonly List<Gid> _device_gids = new List<Gid> ();
    [global::ProtoBuf.ProtoMember(10, Name=@"device_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Gid> device_gids
    {
      get { return _device_gids; }
    }

    private Pb.CmnSys.DigitalIo.DigitalInputUid _digital_input_uid;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"digital_input_uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.DigitalIo.DigitalInputUid digital_input_uid
    {
      get { return _digital_input_uid; }
      set { _digital_input_uid = value; OnPropertyChanged("digital_input_uid"); }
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
