/*
 * Protobuf-net message holding a repeated string list plus one optional signed 32-bit value, and
 * raising PropertyChanged when the optional value is assigned. The optional value lives in a
 * nullable field so an unset value and an explicit 0 stay distinct. The Specified flag and the
 * ShouldSerialize and Reset members let the serializer emit field 2 only when it was set.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using System.Collections.Generic;


namespace Pb.CmnSys.SvcRecorder
{
  [Serializable, ProtoContract(Name=@"RecordList")]
  public partial class RecordList : IExtensible, INotifyPropertyChanged
  {
    public RecordList() {}  
    /// <summary>
    /// Readonly and getter-only, so the deserializer and callers fill this list in place; adding or
    /// removing entries raises no PropertyChanged.
    /// </summary>
    private readonly List<string> _devices = new List<string>();
    [global::ProtoBuf.ProtoMember(1, Name=@"devices", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<string> devices
    {
      get { return _devices; }
    }
  
    private int? _duration_sec;
    /// <summary>
    /// TwosComplement writes a plain varint, so a negative duration takes the full ten bytes on the
    /// wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"duration_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int duration_sec
    {
      get { return _duration_sec?? default(int); }
      set { _duration_sec = value; OnPropertyChanged("duration_sec"); }
    }
    [XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool duration_secSpecified
    {
      get { return _duration_sec != null; }
      // Acts only when the requested flag differs from the current state: setting true on an unset
      // value stores the getter's 0, and setting false clears it to null. Unlike the value setter,
      // this raises no PropertyChanged.
      set { if (value == (_duration_sec==null)) _duration_sec = value ? duration_sec : (int?)null; }
    }
    private bool ShouldSerializeduration_sec() { return duration_secSpecified; }
    private void Resetduration_sec() { duration_secSpecified = false; }
    
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
            PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private IExtension extensionObject;
  }
}
