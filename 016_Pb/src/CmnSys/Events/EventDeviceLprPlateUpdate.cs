/*
 * Defines a protobuf-net message for a plate update on a device, carrying a device Gid, the old
 * and new plate strings, and a float confidence. The strings and the float use nullable backing
 * fields, so the getters return "" or 0 while the *Specified flags and ShouldSerialize* methods
 * report what was actually set and keep the rest out of the payload. Each setter raises
 * PropertyChanged. The Gid has no Specified flag, and a null Gid is simply omitted.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace Pb.CmnSys.Events
  {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventDeviceLprPlateUpdate")]
  public class EventDeviceLprPlateUpdate : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    
    /// <summary>
    /// Tag 1 here, unlike the other device events; null means the Gid is absent and not written.
    /// </summary>
    private Gid _device_gid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid device_gid
    {
      get { return _device_gid; }
      set { _device_gid = value; OnPropertyChanged("device_gid"); }
    }

    private string _old_plate;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"old_plate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string old_plate
    {
      get { return _old_plate ?? ""; }
      set { _old_plate = value; OnPropertyChanged("old_plate"); }
    }
    [XmlIgnore(), Browsable(false)]
    public bool old_plateSpecified
    {
      get { return _old_plate != null; }
      // True on a null old_plate stores "", and false clears it to null. The setter only acts when
      // the state actually changes.
      set { if (value == (_old_plate == null)) _old_plate = value ? this.old_plate : (string)null; }
    }
    private bool ShouldSerializeold_plate() { return old_plateSpecified; }
    private void Resetold_plate() { old_plateSpecified = false; }

    private string _new_plate;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"new_plate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string new_plate
    {
      get { return _new_plate ?? ""; }
      set { _new_plate = value; OnPropertyChanged("new_plate"); }
    }
    [XmlIgnore(), Browsable(false)]
    public bool new_plateSpecified
    {
      get { return _new_plate != null; }
      // Same rule for new_plate: it only acts on a change of state and raises no PropertyChanged.
      set { if (value == (_new_plate == null)) _new_plate = value ? this.new_plate : (string)null; }
    }
    private bool ShouldSerializenew_plate() { return new_plateSpecified; }
    private void Resetnew_plate() { new_plateSpecified = false; }

    private float? _confidence;
    /// <summary>
    /// FixedSize writes the float as 4 raw bytes under tag 4. An unset value reads as 0, so use
    /// confidenceSpecified to tell an absent value from a real zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"confidence", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float confidence
    {
      get { return _confidence ?? default(float); }
      set { _confidence = value; OnPropertyChanged("confidence"); }
    }
    [XmlIgnore(), Browsable(false)]
    public bool confidenceSpecified
    {
      get { return _confidence != null; }
      // Example: with _confidence null, assigning true stores 0f. With 0.8f stored, assigning
      // false makes it null.
      set { if (value == (_confidence == null)) _confidence = value ? this.confidence : (float?)null; }
    }
    private bool ShouldSerializeconfidence() { return confidenceSpecified; }
    private void Resetconfidence() { confidenceSpecified = false; }

    /// <summary>
    /// Keeps unrecognized tags from incoming payloads so that re-serializing preserves them.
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
