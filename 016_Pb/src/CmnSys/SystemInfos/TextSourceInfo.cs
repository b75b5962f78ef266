/*
 * Protobuf-net message with two optional Gid messages, two optional strings, an optional
 * TextSourceState enum and two repeated Gid lists. Strings and the enum use nullable backing
 * fields: getters substitute an empty string or TEXT_SOURCE_STATE_UNKNOWN, and setters raise
 * PropertyChanged. The Specified, ShouldSerialize and Reset members keep unset values off the
 * wire. The Gid messages are absent when null, and the lists are filled in place without change
 * notification.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using System.Collections.Generic;


namespace Pb.CmnSys.SystemInfos
{
  [Serializable, ProtoContract(Name=@"TextSourceInfo")]
  public partial class TextSourceInfo : IExtensible, INotifyPropertyChanged
  {
    public TextSourceInfo() {}
    
    /// <summary>
    /// Null means the field is not sent. Unlike the strings, reading it returns null, not a default
    /// instance.
    /// </summary>
    private Gid _gid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public Gid gid
    {
      get { return _gid; }
      set { _gid = value; OnPropertyChanged("gid"); }
    }
    private string _deviceId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"deviceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string deviceId
    {
      // Returns an empty string when unset, so an empty string and a missing value read the same;
      // deviceIdSpecified tells them apart.
      get { return _deviceId ?? ""; }
      set { _deviceId = value; OnPropertyChanged("deviceId"); }
    }
    [XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool deviceIdSpecified
    {
      get { return _deviceId != null; }
      // Turning the flag on for an unset value stores the empty string from the getter, so the
      // field is then written as a zero-length string.
      set { if (value == (_deviceId==null)) _deviceId = value ? deviceId : (string)null; }
    }
    private bool ShouldSerializedeviceId() { return deviceIdSpecified; }
    private void ResetdeviceId() { deviceIdSpecified = false; }
    
    private string _name;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name ?? ""; }
      set { _name = value; OnPropertyChanged("name"); }
    }
    [XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool nameSpecified
    {
      get { return _name != null; }
      set { if (value == (_name==null)) _name = value ? name : (string)null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }
    
    private readonly List<Gid> _linkedCameras = new List<Gid>();
    [global::ProtoBuf.ProtoMember(4, Name=@"linkedCameras", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Gid> linkedCameras
    {
      get { return _linkedCameras; }
    }
  
    private Pb.CmnSys.TextTransact.TextSourceState? _state;
    /// <summary>
    /// TwosComplement writes the enum's integer value as a plain varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.CmnSys.TextTransact.TextSourceState state
    {
      // Unset reads as TEXT_SOURCE_STATE_UNKNOWN, so that member and a missing state look alike
      // unless stateSpecified is checked.
      get { return _state?? Pb.CmnSys.TextTransact.TextSourceState.TEXT_SOURCE_STATE_UNKNOWN; }
      set { _state = value; OnPropertyChanged("state"); }
    }
    [XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool stateSpecified
    {
      get { return _state != null; }
      // Turning the flag on when unset stores TEXT_SOURCE_STATE_UNKNOWN, and turning it off nulls
      // the field. Either way, no PropertyChanged is raised.
      set { if (value == (_state==null)) _state = value ? state : (Pb.CmnSys.TextTransact.TextSourceState?)null; }
    }
    private bool ShouldSerializestate() { return stateSpecified; }
    private void Resetstate() { stateSpecified = false; }
    
    private Gid _data_format_gid;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"data_format_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public Gid data_format_gid
    {
      get { return _data_format_gid; }
      set { _data_format_gid = value; OnPropertyChanged("data_format_gid"); }
    }
    
    private readonly List<Gid> _watch_group_gids = new List<Gid>();
    [global::ProtoBuf.ProtoMember(7, Name=@"watch_group_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Gid> watch_group_gids
    {
      get { return _watch_group_gids; }
    }
  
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
