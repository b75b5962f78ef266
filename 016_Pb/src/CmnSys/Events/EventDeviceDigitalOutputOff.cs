/*
 * Defines a protobuf-net message for a digital output turning off, holding an optional device id
 * string, a device Gid and a DigitalOutputUid reference. The string keeps null as "unset", so the
 * getter returns "" and device_idSpecified with ShouldSerializedevice_id decide whether tag 1 is
 * written. Assignments raise PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace Pb.CmnSys.Events
  {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventDeviceDigitalOutputOff")]
  public class EventDeviceDigitalOutputOff : global::ProtoBuf.IExtensible, INotifyPropertyChanged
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
      // True only takes effect when the id is null and then stores "". False only takes effect
      // when an id exists and then resets it to null. This setter writes the field directly, so no
      // change notification fires.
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
    /// Null leaves tag 8 out of the output. Tags 1, 3 and 8 must stay fixed for existing payloads
    /// to decode.
    /// </summary>
    private Pb.CmnSys.DigitalIo.DigitalOutputUid _digital_output_uid;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"digital_output_uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.DigitalIo.DigitalOutputUid digital_output_uid
    {
      get { return _digital_output_uid; }
      set { _digital_output_uid = value; OnPropertyChanged("digital_output_uid"); }
    }

    /// <summary>
    /// Holds fields the contract does not name, so they are written back out rather than dropped.
    /// </summary>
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
