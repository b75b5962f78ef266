/*
 * Describes a PTZ preset command with an action, a preset index, a name and a home-position flag,
 * all optional. Each field keeps its presence in a nullable or reference backing field and exposes
 * a defaulted getter and a Specified toggle. The ShouldSerialize methods let protobuf-net omit
 * whatever was never set.
 */
namespace Pb.CmnSys.DeviceCmds
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeviceCmdPTZPreset")]
  public class DeviceCmdPTZPreset : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    
    private PTZPresetAction? _presetAction;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"presetAction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PTZPresetAction presetAction
    {
      // An unset action reads as PTZ_PRESET_ACTION_UNKNOWN.
      get { return _presetAction ?? PTZPresetAction.PTZ_PRESET_ACTION_UNKNOWN; }
      set { _presetAction = value; OnPropertyChanged("presetAction"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool presetActionSpecified { get { return _presetAction != null; } set { if (value == (_presetAction == null)) _presetAction = value ? this.presetAction : (PTZPresetAction?)null; } }
    private bool ShouldSerializepresetAction() { return presetActionSpecified; }
    private void ResetpresetAction() { presetActionSpecified = false; }

    private uint? _index;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint index
    {
      // An unset index reads as 0, which cannot be told apart from an explicit 0 without
      // indexSpecified.
      get { return _index ?? default(uint); }
      set { _index = value; OnPropertyChanged("index"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool indexSpecified { get { return _index != null; } set { if (value == (_index == null)) _index = value ? this.index : (uint?)null; } }
    private bool ShouldSerializeindex() { return indexSpecified; }
    private void Resetindex() { indexSpecified = false; }

    private string _name;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name ?? ""; }
      // Assigning null here makes the name absent again rather than sending an empty string.
      set { _name = value; OnPropertyChanged("name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified { get { return _name != null; } set { if (value == (_name == null)) _name = value ? this.name : null; } }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    /// <summary>
    /// A nullable bool gives three states: absent, explicit false and explicit true.
    /// </summary>
    private bool? _bHomePosition;
    /// <summary>
    /// The Default format writes a bool as a varint 0 or 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"bHomePosition", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool bHomePosition
    {
      get { return _bHomePosition ?? default(bool); }
      // Assigning false still marks the field present, so an explicit false is serialized while an
      // untouched flag is not.
      set { _bHomePosition = value; OnPropertyChanged("bHomePosition"); }
    }
    /// <summary>
    /// Setting bHomePositionSpecified to true on an absent flag stores false. Setting it to false
    /// clears the flag without a PropertyChanged event.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool bHomePositionSpecified { get { return _bHomePosition != null; } set { if (value == (_bHomePosition == null)) _bHomePosition = value ? this.bHomePosition : (bool?)null; } }
    private bool ShouldSerializebHomePosition() { return bHomePositionSpecified; }
    private void ResetbHomePosition() { bHomePositionSpecified = false; }
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Holds unknown fields captured while reading, so they can be written back out with the
    /// message.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
