/*
 * Describes a change to a PTZ preset tour: an action, the tour itself as a nested message, a
 * default flag and an idle timeout. The scalar fields follow the nullable-with-Specified pattern.
 * The nested tour has no Specified pair and is present whenever it is non-null. Setters raise
 * PropertyChanged, and unknown fields go to the extension object.
 */
namespace Pb.CmnSys.DeviceCmds
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeviceCmdPTZTourModify")]
  public class DeviceCmdPTZTourModify : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    
    private PTZTourModifyAction? _action;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"action", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PTZTourModifyAction action
    {
      // An unset action reads as PTZ_TOUR_MODIFY_ACTION_UNKNOWN.
      get { return _action ?? PTZTourModifyAction.PTZ_TOUR_MODIFY_ACTION_UNKNOWN; }
      set { _action = value; OnPropertyChanged("action"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool actionSpecified { get { return _action != null; } set { if (value == (_action == null)) _action = value ? this.action : (PTZTourModifyAction?)null; } }
    private bool ShouldSerializeaction() { return actionSpecified; }
    private void Resetaction() { actionSpecified = false; }

    /// <summary>
    /// This reference field has no presence flag: null means no tour is written. Unlike the other
    /// getters, the getter returns that null as is, so callers must check it before use.
    /// </summary>
    private Pb.CmnSys.SystemInfos.PtzPresetTour _presetTour;
    /// <summary>
    /// The Default format encodes the tour as a length-prefixed nested message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"presetTour", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.SystemInfos.PtzPresetTour presetTour
    {
      get { return _presetTour; }
      set { _presetTour = value; OnPropertyChanged("presetTour"); }
    }

    private bool? _bIsDefault;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bIsDefault", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool bIsDefault
    {
      get { return _bIsDefault ?? default(bool); }
      // Storing false still counts as present, so the value is serialized.
      set { _bIsDefault = value; OnPropertyChanged("bIsDefault"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool bIsDefaultSpecified { get { return _bIsDefault != null; } set { if (value == (_bIsDefault == null)) _bIsDefault = value ? this.bIsDefault : (bool?)null; } }
    private bool ShouldSerializebIsDefault() { return bIsDefaultSpecified; }
    private void ResetbIsDefault() { bIsDefaultSpecified = false; }

    private long? _idleTimeout;
    /// <summary>
    /// TwosComplement on a long writes a plain varint, so small positive values are short, but any
    /// negative value, such as -1, takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"idleTimeout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long idleTimeout
    {
      // An unset timeout reads as 0; idleTimeoutSpecified separates that from an explicit 0.
      get { return _idleTimeout ?? default(long); }
      set { _idleTimeout = value; OnPropertyChanged("idleTimeout"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool idleTimeoutSpecified { get { return _idleTimeout != null; } set { if (value == (_idleTimeout == null)) _idleTimeout = value ? this.idleTimeout : (long?)null; } }
    private bool ShouldSerializeidleTimeout() { return idleTimeoutSpecified; }
    private void ResetidleTimeout() { idleTimeoutSpecified = false; }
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
