/*
 * Describes an operation on a PTZ tour identified by a logical id, with both the action and the id
 * optional. Each value lives in a nullable backing field and reads as a default when absent. It
 * stays off the wire through its ShouldSerialize method until it is set through the property or
 * its Specified toggle.
 */
namespace Pb.CmnSys.DeviceCmds
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeviceCmdPTZTourOperate")]
  public class DeviceCmdPTZTourOperate : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    
    private PTZTourOperateAction? _action;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"action", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PTZTourOperateAction action
    {
      // An absent action reads as PTZ_TOUR_OPERATE_ACTION_UNKNOWN.
      get { return _action ?? PTZTourOperateAction.PTZ_TOUR_OPERATE_ACTION_UNKNOWN; }
      set { _action = value; OnPropertyChanged("action"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool actionSpecified { get { return _action != null; } set { if (value == (_action == null)) _action = value ? this.action : (PTZTourOperateAction?)null; } }
    private bool ShouldSerializeaction() { return actionSpecified; }
    private void Resetaction() { actionSpecified = false; }

    /// <summary>
    /// Null marks an absent id, so after reading, logicalIdSpecified is true only if field 2
    /// reached the setter.
    /// </summary>
    private uint? _logicalId;
    /// <summary>
    /// Written as an unsigned varint: id 127 fits in one byte and 128 needs two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"logicalId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint logicalId
    {
      get { return _logicalId ?? default(uint); }
      set { _logicalId = value; OnPropertyChanged("logicalId"); }
    }
    /// <summary>
    /// Turning logicalIdSpecified on for an absent id stores 0, and turning it off clears the id.
    /// Neither raises PropertyChanged.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool logicalIdSpecified { get { return _logicalId != null; } set { if (value == (_logicalId == null)) _logicalId = value ? this.logicalId : (uint?)null; } }
    private bool ShouldSerializelogicalId() { return logicalIdSpecified; }
    private void ResetlogicalId() { logicalIdSpecified = false; }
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
