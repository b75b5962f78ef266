/*
 * Describes a PTZ pattern command made of an action enum, a numeric index and a name, each
 * optional. Presence is tracked by nulls in the backing fields. Values read through defaults
 * (UNKNOWN, 0 and the empty string), presence is toggled by the Specified properties, and the
 * ShouldSerialize methods keep absent fields off the wire.
 */
namespace Pb.CmnSys.DeviceCmds
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeviceCmdPTZPattern")]
  public class DeviceCmdPTZPattern : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    
    private PTZPatternAction? _patternAction;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"patternAction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PTZPatternAction patternAction
    {
      // An absent action reads as PTZ_PATTERN_ACTION_UNKNOWN, so check patternActionSpecified
      // before treating UNKNOWN as sent.
      get { return _patternAction ?? PTZPatternAction.PTZ_PATTERN_ACTION_UNKNOWN; }
      set { _patternAction = value; OnPropertyChanged("patternAction"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool patternActionSpecified { get { return _patternAction != null; } set { if (value == (_patternAction == null)) _patternAction = value ? this.patternAction : (PTZPatternAction?)null; } }
    private bool ShouldSerializepatternAction() { return patternActionSpecified; }
    private void ResetpatternAction() { patternActionSpecified = false; }

    private uint? _index;
    /// <summary>
    /// A uint with TwosComplement is written as a plain varint: index 5 takes one byte and 300
    /// takes two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint index
    {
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
      // An unset name reads as an empty string, never null.
      get { return _name ?? ""; }
      // Assigning null here clears presence, since nameSpecified tests the backing field.
      // Assigning "" keeps the field present and sends an empty string.
      set { _name = value; OnPropertyChanged("name"); }
    }
    /// <summary>
    /// Setting nameSpecified to true on an absent name stores "" through the getter. Setting it to
    /// false drops the name without raising PropertyChanged.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified { get { return _name != null; } set { if (value == (_name == null)) _name = value ? this.name : null; } }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
