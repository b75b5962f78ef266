/*
 * Defines protobuf-net message contracts for device commands: a PTZ tour command, an auxiliary
 * on/off switch, LED flashing, defogging, night mode, call state, running a diagnostic, and three
 * commands with no fields. Each class follows the same pattern. Optional scalar fields are stored
 * as nullable backing fields, and the public getter falls back to a default value when the field
 * is unset. A matching Specified property, plus ShouldSerialize and Reset methods, lets
 * serializers and designers tell an unset field from one holding the default. Every public setter
 * raises PropertyChanged. An extension object keeps fields this contract does not declare.
 */
namespace Pb.CmnSys.DeviceCmds
{
  using global::System;
  using global::System.Collections;
  using global::System.Collections.Generic;
  using global::System.ComponentModel;
  using global::ProtoBuf;
  
  /// <summary>
  /// Carries a tour action and two optional sub-commands, an operate message and a modify message.
  /// Nothing here requires them to agree or forces only one sub-command to be present; each is
  /// serialized independently under its own tag.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"DeviceCmdPTZTour")]
  public class DeviceCmdPTZTour : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    public DeviceCmdPTZTour() {}
    
    /// <summary>
    /// Null means the tour action was neither received nor set, so it is left off the wire.
    /// </summary>
    private PTZTourAction? _tourAction;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tourAction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PTZTourAction tourAction
    {
      // An unset field reads as PTZ_TOUR_ACTION_UNKNOWN, so callers must check tourActionSpecified
      // to tell absence from an explicit UNKNOWN.
      get { return _tourAction ?? PTZTourAction.PTZ_TOUR_ACTION_UNKNOWN; }
      set { _tourAction = value; OnPropertyChanged("tourAction"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tourActionSpecified
    {
      get { return _tourAction != null; }
      // Acts only when the requested state differs from the current one. From null, setting true
      // stores the getter's fallback (PTZ_TOUR_ACTION_UNKNOWN), which then gets serialized.
      // Setting true again does nothing and keeps the stored value, and setting false clears it to
      // null. No PropertyChanged is raised here.
      set { if (value == (_tourAction == null)) _tourAction = value ? this.tourAction : (PTZTourAction?)null; }
    }
    /// <summary>
    /// Serializers and designers find ShouldSerialize and Reset methods by name, so renaming them
    /// or the property silently breaks the skip-when-unset behaviour.
    /// </summary>
    private bool ShouldSerializetourAction() { return tourActionSpecified; }
    private void ResettourAction() { tourActionSpecified = false; }
    
    /// <summary>
    /// Nested messages need no Specified flag: a null reference is the absent state and is not
    /// written.
    /// </summary>
    private DeviceCmdPTZTourOperate _cmdPtzTourOperate = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cmdPtzTourOperate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DeviceCmdPTZTourOperate cmdPtzTourOperate
    {
      get { return _cmdPtzTourOperate; }
      set { _cmdPtzTourOperate = value; OnPropertyChanged("cmdPtzTourOperate"); }
    }
    
    private DeviceCmdPTZTourModify _cmdPtzTourModify = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cmdPtzTourModify", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DeviceCmdPTZTourModify cmdPtzTourModify
    {
      get { return _cmdPtzTourModify; }
      set { _cmdPtzTourModify = value; OnPropertyChanged("cmdPtzTourModify"); }
    }
    
    /// <summary>
    /// Lazily created store for fields this contract does not declare, so they can survive a read
    /// and re-write. GetExtensionObject allocates it only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Called from every property setter, even when the new value equals the old one, so listeners
    /// can see repeated notifications.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
  
  /// <summary>
  /// Toggles an auxiliary function, chosen by index, on or off.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"DeviceCmdPTZAux")]
  public class DeviceCmdPTZAux : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    public DeviceCmdPTZAux() {}
    
    private bool? _bStartCmd;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bStartCmd", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool bStartCmd
    {
      // An unset flag reads as false, the same as an explicit stop, so bStartCmdSpecified is the
      // only way to tell the two apart.
      get { return _bStartCmd ?? default(bool); }
      set { _bStartCmd = value; OnPropertyChanged("bStartCmd"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool bStartCmdSpecified
    {
      get { return _bStartCmd != null; }
      set { if (value == (_bStartCmd == null)) _bStartCmd = value ? this.bStartCmd : (bool?)null; }
    }
    private bool ShouldSerializebStartCmd() { return bStartCmdSpecified; }
    private void ResetbStartCmd() { bStartCmdSpecified = false; }
    
    private uint? _index;
    /// <summary>
    /// With TwosComplement, an unsigned value is written as a plain varint. For example, index 5
    /// takes one byte after the tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint index
    {
      // An unset index reads as 0, so an explicit 0 can only be told apart through indexSpecified.
      get { return _index ?? default(uint); }
      set { _index = value; OnPropertyChanged("index"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool indexSpecified
    {
      get { return _index != null; }
      set { if (value == (_index == null)) _index = value ? this.index : (uint?)null; }
    }
    private bool ShouldSerializeindex() { return indexSpecified; }
    private void Resetindex() { indexSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
  
  /// <summary>
  /// Has no fields of its own. The message type alone carries the command, and the payload is empty
  /// apart from any extension data.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContractAttribute(Name=@"DeviceCmdShowMenu")]
  public class DeviceCmdShowMenu : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    public DeviceCmdShowMenu() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
  
  /// <summary>
  /// Field-less command: only the message type conveys the request, so there is nothing to set
  /// before sending.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContractAttribute(Name=@"DeviceCmdRenewIp")]
  public class DeviceCmdRenewIp : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    public DeviceCmdRenewIp() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
  
  /// <summary>
  /// Carries a single optional diagnostic type selector.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContractAttribute(Name=@"DeviceCmdRunDiagnostic")]
  public class DeviceCmdRunDiagnostic : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    public DeviceCmdRunDiagnostic() {}
    
    private RunDiagnosticType? _runDiagnosticType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"runDiagnosticType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public RunDiagnosticType runDiagnosticType
    {
      // An unset type reads as RUN_DIAGNOSTIC_TYPE_UNKNOWN; check runDiagnosticTypeSpecified
      // before acting on it.
      get { return _runDiagnosticType ?? RunDiagnosticType.RUN_DIAGNOSTIC_TYPE_UNKNOWN; }
      set { _runDiagnosticType = value; OnPropertyChanged("runDiagnosticType"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool runDiagnosticTypeSpecified
    {
      get { return _runDiagnosticType != null; }
      set { if (value == (_runDiagnosticType == null)) _runDiagnosticType = value ? this.runDiagnosticType : (RunDiagnosticType?)null; }
    }
    private bool ShouldSerializerunDiagnosticType() { return runDiagnosticTypeSpecified; }
    private void ResetrunDiagnosticType() { runDiagnosticTypeSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
  
  /// <summary>
  /// Carries an optional duration and pattern. Either may be absent, and both then read as 0.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContractAttribute(Name=@"DeviceCmdFlashLeds")]
  public class DeviceCmdFlashLeds : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    public DeviceCmdFlashLeds() {}
    
    private long? _duration;
    /// <summary>
    /// TwosComplement writes a long as a non-ZigZag varint, so any negative duration takes ten
    /// bytes on the wire, while small positive values stay short.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"duration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long duration
    {
      get { return _duration ?? default(long); }
      set { _duration = value; OnPropertyChanged("duration"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool durationSpecified
    {
      get { return _duration != null; }
      // Same guard as the other Specified setters. Turning it on from null stores 0, so the
      // message will then carry an explicit duration of 0.
      set { if (value == (_duration == null)) _duration = value ? this.duration : (long?)null; }
    }
    private bool ShouldSerializeduration() { return durationSpecified; }
    private void Resetduration() { durationSpecified = false; }
    
    private uint? _pattern;
    /// <summary>
    /// Plain varint for the unsigned pattern value; unset reads as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pattern", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint pattern
    {
      get { return _pattern ?? default(uint); }
      set { _pattern = value; OnPropertyChanged("pattern"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool patternSpecified
    {
      get { return _pattern != null; }
      set { if (value == (_pattern == null)) _pattern = value ? this.pattern : (uint?)null; }
    }
    private bool ShouldSerializepattern() { return patternSpecified; }
    private void Resetpattern() { patternSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
  
  /// <summary>
  /// Carries a defogging mode and a float level, each optional.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContractAttribute(Name=@"DeviceCmdDefogging")]
  public class DeviceCmdDefogging : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    public DeviceCmdDefogging() {}
    
    private DefoggingMode? _mode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DefoggingMode mode
    {
      // An unset mode reads as DEFOGGING_MODE_OFF, so a receiver reading only the property treats
      // absence as off.
      get { return _mode ?? DefoggingMode.DEFOGGING_MODE_OFF; }
      set { _mode = value; OnPropertyChanged("mode"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool modeSpecified
    {
      get { return _mode != null; }
      set { if (value == (_mode == null)) _mode = value ? this.mode : (DefoggingMode?)null; }
    }
    private bool ShouldSerializemode() { return modeSpecified; }
    private void Resetmode() { modeSpecified = false; }
    
    private float? _level;
    /// <summary>
    /// FixedSize makes the float always occupy four bytes after its tag, whatever its value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float level
    {
      // An unset level reads as 0.0f, indistinguishable from an explicit zero except through
      // levelSpecified.
      get { return _level ?? default(float); }
      set { _level = value; OnPropertyChanged("level"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool levelSpecified
    {
      get { return _level != null; }
      // Turning levelSpecified on from null pins the level at 0.0f, which is then serialized.
      set { if (value == (_level == null)) _level = value ? this.level : (float?)null; }
    }
    private bool ShouldSerializelevel() { return levelSpecified; }
    private void Resetlevel() { levelSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
  
  /// <summary>
  /// Carries a single optional night-mode value.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContractAttribute(Name=@"DeviceCmdNightMode")]
  public class DeviceCmdNightMode : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    public DeviceCmdNightMode() {}
    
    private NightMode? _mode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public NightMode mode
    {
      // The fallback here is NIGHT_MODE_ON, not an off or unknown member, so a message with no
      // mode still reads as on through the getter. Use modeSpecified to detect that case.
      get { return _mode ?? NightMode.NIGHT_MODE_ON; }
      set { _mode = value; OnPropertyChanged("mode"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool modeSpecified
    {
      get { return _mode != null; }
      // Setting modeSpecified to true from null stores NIGHT_MODE_ON, because it copies the
      // getter's fallback.
      set { if (value == (_mode == null)) _mode = value ? this.mode : (NightMode?)null; }
    }
    private bool ShouldSerializemode() { return modeSpecified; }
    private void Resetmode() { modeSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
  
  /// <summary>
  /// Another field-less command; the message type alone is the request.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContractAttribute(Name=@"DeviceCmdReloadConfiguration")]
  public class DeviceCmdReloadConfiguration : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    public DeviceCmdReloadConfiguration() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
  
  /// <summary>
  /// Carries a single optional call state.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContractAttribute(Name=@"DeviceCmdCallState")]
  public class DeviceCmdCallState : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    public DeviceCmdCallState() {}
    
    private CallState? _callState;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public CallState callState
    {
      // An unset call state reads as CALL_STATE_START, so absence looks like a start unless
      // callStateSpecified is checked.
      get { return _callState ?? CallState.CALL_STATE_START; }
      set { _callState = value; OnPropertyChanged("callState"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool callStateSpecified
    {
      get { return _callState != null; }
      // Turning callStateSpecified on from null stores CALL_STATE_START, and turning it off
      // discards any stored state.
      set { if (value == (_callState == null)) _callState = value ? this.callState : (CallState?)null; }
    }
    private bool ShouldSerializecallState() { return callStateSpecified; }
    private void ResetcallState() { callStateSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// The handler is read once to test for null and again to invoke it; subscribers are called
    /// synchronously on the setter's thread.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
  
}
