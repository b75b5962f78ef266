/*
 * Wraps one device command request in a single protobuf-net message. Each of thirty optional
 * properties holds a command-specific sub-message under its own field tag, from 1 for the absolute
 * pan-tilt move up to 30 for the call-state command. A caller fills in one or more properties, and
 * protobuf-net writes only the non-null ones. On reading, each tag found in the input is decoded
 * into its matching property, and any other tag is kept in the extension store. Every setter
 * raises PropertyChanged with the property's own name, so bound views see each assignment.
 */
namespace Pb.CmnSys.DeviceCmds {
  /// <summary>
  /// Name is the message name protobuf-net uses for this type when it produces a schema; the
  /// encoded bytes depend only on the field tags below, not on type or member names. The class
  /// places no limit on how many command properties are set at once, and every non-null one is
  /// serialized.
  /// </summary>
  [System.Serializable, ProtoBuf.ProtoContract(Name=@"DeviceCmd")]
  public class DeviceCmd : ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Each backing field starts null, which means the command is absent. A null field is skipped
    /// when writing, and it stays null after reading input that lacks its tag.
    /// </summary>
    private DeviceCmdPTZAbsolute _ptzAbsoluteMoveReq = null;
    private DeviceCmdPTZContinuous _ptzContinuousMoveReq = null;
    private DeviceCmdPTZRelative _ptzRelativeMoveReq = null;
    private DeviceCmdPTZStop _deviceCmdPTZStop = null;
    private DeviceCmdPTZStopAll _deviceCmdPTZStopAll = null;
    private DeviceCmdFocusAbsolute _deviceCmdFocusAbsolute = null;
    private DeviceCmdFocusContinuous _deviceCmdFocusContinuous = null;
    private DeviceCmdFocusRelative _deviceCmdFocusRelative = null;
    private DeviceCmdFocusOneShot _deviceCmdFocusOneShot = null;
    private DeviceCmdFocusStop _deviceCmdFocusStop = null;
    private DeviceCmdIrisAbsolute _deviceCmdIrisAbsolute = null;
    private DeviceCmdIrisContinuous _deviceCmdIrisContinuous = null;
    private DeviceCmdIrisRelative _deviceCmdIrisRelative = null;
    private DeviceCmdIrisStop _deviceCmdIrisStop = null;
    private DeviceCmdReboot _deviceCmdReboot = null;
    private DeviceCmdTriggerDigitalOutput _deviceCmdTriggerDigitalOutput = null;
    private DeviceCmdPTZPreset _deviceCmdPTZPreset = null;
    private DeviceCmdPTZHomeGoTo _deviceCmdPTZHomeGoTo = null;
    private DeviceCmdPTZPattern _deviceCmdPTZPattern = null;
    private DeviceCmdPTZTour _deviceCmdPTZTour = null;
    private DeviceCmdPTZAux _deviceCmdPTZAux = null;
    private DeviceCmdShowMenu _deviceCmdShowMenu = null;
    private DeviceCmdRenewIp _deviceCmdRenewIp = null;
    private DeviceCmdRunDiagnostic _deviceCmdRunDiagnostic = null;
    private DeviceCmdFlashLeds _deviceCmdFlashLeds = null;
    private DeviceCmdDefogging _deviceCmdDefogging = null;
    private DeviceCmdUnTriggerDigitalOutput _deviceCmdUnTriggerDigitalOutput = null;
    private DeviceCmdNightMode _deviceCmdNightMode = null;
    private DeviceCmdReloadConfiguration _deviceCmdReloadConfiguration = null;
    private DeviceCmdCallState _deviceCmdCallState = null;
    /// <summary>
    /// Holds fields read from the wire whose tags match no member here, so they are carried along
    /// when this object is serialized again. It stays null until protobuf-net asks for it with
    /// createIfMissing true.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Tag 1. Tags alone identify fields on the wire, so renumbering any of the thirty members, or
    /// reusing a number, makes existing encoded commands decode into the wrong property.
    /// DataFormat.Default on a message-typed member writes it as a length-prefixed nested message.
    /// </summary>
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ptzAbsoluteMoveReq", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DeviceCmdPTZAbsolute ptzAbsoluteMoveReq
    {
      get { return _ptzAbsoluteMoveReq;}
      // The setter stores the reference as given and raises the event even when the new value is
      // the same object or null. Assigning null removes the command from the next serialized
      // output. All thirty setters follow this pattern, each passing its own property name.
      set {_ptzAbsoluteMoveReq = value; OnPropertyChanged("ptzAbsoluteMoveReq");}
    }
    [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ptzContinuousMoveReq", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DeviceCmdPTZContinuous ptzContinuousMoveReq
    {
      get { return _ptzContinuousMoveReq;}
      set {_ptzContinuousMoveReq = value; OnPropertyChanged("ptzContinuousMoveReq");}
    }
    [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ptzRelativeMoveReq", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DeviceCmdPTZRelative ptzRelativeMoveReq
    {
      get { return _ptzRelativeMoveReq;}
      set {_ptzRelativeMoveReq = value; OnPropertyChanged("ptzRelativeMoveReq");}
    }
    /// <summary>
    /// Tags 4 and 5 carry two separate stop requests. Both can be set in the same message, and this
    /// class neither orders nor reconciles them.
    /// </summary>
    [ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"deviceCmdPTZStop", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DeviceCmdPTZStop deviceCmdPTZStop
    {
      get { return _deviceCmdPTZStop;}
      set {_deviceCmdPTZStop = value; OnPropertyChanged("deviceCmdPTZStop");}
    }
    /// <summary>
    /// The StopAll sub-message has no data members, so setting it adds only a tag and a zero length
    /// to the output. A receiver can learn of it only by checking whether the property is non-null
    /// after decoding.
    /// </summary>
    [ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"deviceCmdPTZStopAll", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DeviceCmdPTZStopAll deviceCmdPTZStopAll
    {
      get { return _deviceCmdPTZStopAll;}
      set {_deviceCmdPTZStopAll = value; OnPropertyChanged("deviceCmdPTZStopAll");}
    }
    /// <summary>
    /// Tags 6 to 10 hold the focus requests and 11 to 14 the iris requests. They use the same
    /// absolute, continuous, relative and stop layout as the pan-tilt members at 1 to 4, with an
    /// extra one-shot entry at 9 for focus only.
    /// </summary>
    [ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"deviceCmdFocusAbsolute", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DeviceCmdFocusAbsolute deviceCmdFocusAbsolute
    {
      get { return _deviceCmdFocusAbsolute;}
      set {_deviceCmdFocusAbsolute = value; OnPropertyChanged("deviceCmdFocusAbsolute");}
    }
    [ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"deviceCmdFocusContinuous", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DeviceCmdFocusContinuous deviceCmdFocusContinuous
    {
      get { return _deviceCmdFocusContinuous;}
      set {_deviceCmdFocusContinuous = value; OnPropertyChanged("deviceCmdFocusContinuous");}
    }
    [ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"deviceCmdFocusRelative", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DeviceCmdFocusRelative deviceCmdFocusRelative
    {
      get { return _deviceCmdFocusRelative;}
      set {_deviceCmdFocusRelative = value; OnPropertyChanged("deviceCmdFocusRelative");}
    }
    [ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"deviceCmdFocusOneShot", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DeviceCmdFocusOneShot deviceCmdFocusOneShot
    {
      get { return _deviceCmdFocusOneShot;}
      set {_deviceCmdFocusOneShot = value; OnPropertyChanged("deviceCmdFocusOneShot");}
    }
    [ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"deviceCmdFocusStop", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DeviceCmdFocusStop deviceCmdFocusStop
    {
      get { return _deviceCmdFocusStop;}
      set {_deviceCmdFocusStop = value; OnPropertyChanged("deviceCmdFocusStop");}
    }
    [ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"deviceCmdIrisAbsolute", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DeviceCmdIrisAbsolute deviceCmdIrisAbsolute
    {
      get { return _deviceCmdIrisAbsolute;}
      set {_deviceCmdIrisAbsolute = value; OnPropertyChanged("deviceCmdIrisAbsolute");}
    }
    [ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"deviceCmdIrisContinuous", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DeviceCmdIrisContinuous deviceCmdIrisContinuous
    {
      get { return _deviceCmdIrisContinuous;}
      set {_deviceCmdIrisContinuous = value; OnPropertyChanged("deviceCmdIrisContinuous");}
    }
    [ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"deviceCmdIrisRelative", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DeviceCmdIrisRelative deviceCmdIrisRelative
    {
      get { return _deviceCmdIrisRelative;}
      set {_deviceCmdIrisRelative = value; OnPropertyChanged("deviceCmdIrisRelative");}
    }
    [ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"deviceCmdIrisStop", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DeviceCmdIrisStop deviceCmdIrisStop
    {
      get { return _deviceCmdIrisStop;}
      set {_deviceCmdIrisStop = value; OnPropertyChanged("deviceCmdIrisStop");}
    }
    [ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"deviceCmdReboot", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DeviceCmdReboot deviceCmdReboot
    {
      get { return _deviceCmdReboot;}
      set {_deviceCmdReboot = value; OnPropertyChanged("deviceCmdReboot");}
    }
    /// <summary>
    /// Tag 16 and tag 27 are independent members, so a message may carry both the trigger and the
    /// untrigger request at once; nothing here chooses between them.
    /// </summary>
    [ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"deviceCmdTriggerDigitalOutput", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DeviceCmdTriggerDigitalOutput deviceCmdTriggerDigitalOutput
    {
      get { return _deviceCmdTriggerDigitalOutput;}
      set {_deviceCmdTriggerDigitalOutput = value; OnPropertyChanged("deviceCmdTriggerDigitalOutput");}
    }
    /// <summary>
    /// Tags 17 to 21 are further pan-tilt commands. They are unrelated on the wire to the move
    /// members at 1 to 3, and each is written only when non-null.
    /// </summary>
    [ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"deviceCmdPTZPreset", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DeviceCmdPTZPreset deviceCmdPTZPreset
    {
      get { return _deviceCmdPTZPreset;}
      set {_deviceCmdPTZPreset = value; OnPropertyChanged("deviceCmdPTZPreset");}
    }
    [ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"deviceCmdPTZHomeGoTo", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DeviceCmdPTZHomeGoTo deviceCmdPTZHomeGoTo
    {
      get { return _deviceCmdPTZHomeGoTo;}
      set {_deviceCmdPTZHomeGoTo = value; OnPropertyChanged("deviceCmdPTZHomeGoTo");}
    }
    [ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"deviceCmdPTZPattern", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DeviceCmdPTZPattern deviceCmdPTZPattern
    {
      get { return _deviceCmdPTZPattern;}
      set {_deviceCmdPTZPattern = value; OnPropertyChanged("deviceCmdPTZPattern");}
    }
    [ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"deviceCmdPTZTour", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DeviceCmdPTZTour deviceCmdPTZTour
    {
      get { return _deviceCmdPTZTour;}
      set {_deviceCmdPTZTour = value; OnPropertyChanged("deviceCmdPTZTour");}
    }
    [ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"deviceCmdPTZAux", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DeviceCmdPTZAux deviceCmdPTZAux
    {
      get { return _deviceCmdPTZAux;}
      set {_deviceCmdPTZAux = value; OnPropertyChanged("deviceCmdPTZAux");}
    }
    [ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"deviceCmdShowMenu", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DeviceCmdShowMenu deviceCmdShowMenu
    {
      get { return _deviceCmdShowMenu;}
      set {_deviceCmdShowMenu = value; OnPropertyChanged("deviceCmdShowMenu");}
    }
    [ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"deviceCmdRenewIp", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DeviceCmdRenewIp deviceCmdRenewIp
    {
      get { return _deviceCmdRenewIp;}
      set {_deviceCmdRenewIp = value; OnPropertyChanged("deviceCmdRenewIp");}
    }
    [ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"deviceCmdRunDiagnostic", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DeviceCmdRunDiagnostic deviceCmdRunDiagnostic
    {
      get { return _deviceCmdRunDiagnostic;}
      set {_deviceCmdRunDiagnostic = value; OnPropertyChanged("deviceCmdRunDiagnostic");}
    }
    [ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"deviceCmdFlashLeds", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DeviceCmdFlashLeds deviceCmdFlashLeds
    {
      get { return _deviceCmdFlashLeds;}
      set {_deviceCmdFlashLeds = value; OnPropertyChanged("deviceCmdFlashLeds");}
    }
    [ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"deviceCmdDefogging", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DeviceCmdDefogging deviceCmdDefogging
    {
      get { return _deviceCmdDefogging;}
      set {_deviceCmdDefogging = value; OnPropertyChanged("deviceCmdDefogging");}
    }
    [ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"deviceCmdUnTriggerDigitalOutput", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DeviceCmdUnTriggerDigitalOutput deviceCmdUnTriggerDigitalOutput
    {
      get { return _deviceCmdUnTriggerDigitalOutput;}
      set {_deviceCmdUnTriggerDigitalOutput = value; OnPropertyChanged("deviceCmdUnTriggerDigitalOutput");}
    }
    [ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"deviceCmdNightMode", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DeviceCmdNightMode deviceCmdNightMode
    {
      get { return _deviceCmdNightMode;}
      set {_deviceCmdNightMode = value; OnPropertyChanged("deviceCmdNightMode");}
    }
    [ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"deviceCmdReloadConfiguration", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DeviceCmdReloadConfiguration deviceCmdReloadConfiguration
    {
      get { return _deviceCmdReloadConfiguration;}
      set {_deviceCmdReloadConfiguration = value; OnPropertyChanged("deviceCmdReloadConfiguration");}
    }
    /// <summary>
    /// Tag 30 is the last member declared. Any member added later needs a number not already used
    /// here, so that messages encoded with the current tags still decode as before.
    /// </summary>
    [ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"deviceCmdCallState", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DeviceCmdCallState deviceCmdCallState
    {
      get { return _deviceCmdCallState;}
      set {_deviceCmdCallState = value; OnPropertyChanged("deviceCmdCallState");}
    }
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Called from every setter. When no handler is subscribed the event field is null and the
		/// call does nothing. A subclass overriding it must call this base method, or subscribers
		/// stop being notified.
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName) {
			if (PropertyChanged != null) {
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
			
		}
    /// <summary>
    /// This explicit IExtensible member is how protobuf-net reaches the unknown-field store. With
    /// createIfMissing false it returns whatever is stored, possibly null. With true it creates the
    /// store in extensionObject on first use and returns that same store afterwards.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
