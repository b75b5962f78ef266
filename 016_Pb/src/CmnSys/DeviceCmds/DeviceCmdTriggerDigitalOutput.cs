/*
 * Asks for a digital output to be triggered, with one optional flag named bToggleTrigger. The flag
 * is a nullable bool, so absent, false and true are distinct. An absent flag reads as false, and
 * only a flag that has been set, even to false, is serialized.
 */
namespace Pb.CmnSys.DeviceCmds
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeviceCmdTriggerDigitalOutput")]
  public class DeviceCmdTriggerDigitalOutput : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    
    private bool? _bToggleTrigger;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bToggleTrigger", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool bToggleTrigger
    {
      get { return _bToggleTrigger ?? default(bool); }
      set { _bToggleTrigger = value; OnPropertyChanged("bToggleTrigger"); }
    }
    /// <summary>
    /// Setting bToggleTriggerSpecified to true on an absent flag stores false, and setting it to
    /// false removes the flag. No PropertyChanged is raised either way.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool bToggleTriggerSpecified { get { return _bToggleTrigger != null; } set { if (value == (_bToggleTrigger == null)) _bToggleTrigger = value ? this.bToggleTrigger : (bool?)null; } }
    private bool ShouldSerializebToggleTrigger() { return bToggleTriggerSpecified; }
    private void ResetbToggleTrigger() { bToggleTriggerSpecified = false; }
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // The handler is copied to a local before the null check, so a concurrent unsubscribe cannot
      // null it between the check and the call.
      var handler = PropertyChanged;
      if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
