/*
 * Declares the protobuf-net request and response messages for an alarm service. A trigger request
 * wraps an alarm trigger message and an acknowledge request wraps an acknowledgement message. A
 * purge request carries two optional byte arrays, and each of the three responses has no fields of
 * its own. Every setter raises PropertyChanged so bound views can follow edits, and every class
 * keeps an extension object where protobuf-net can hold fields it does not recognise. The purge
 * request pairs each byte array with a Specified flag and ShouldSerialize/Reset methods, so an
 * unset (null) array is left off the wire.
 */
using System;
using System.ComponentModel;
using System.Security;
using System.Xml.Serialization;
using ProtoBuf;
using Pb;
namespace Pb.Rpc.Server.SvcAlarms
{
  /// <summary>
  /// The ProtoContract name fixes the message name protobuf-net uses for this type, separately from
  /// the C# class name.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"TriggerAlarmReq")]
  public class TriggerAlarmReq : IExtensible, INotifyPropertyChanged
  {
    private Pb.CmnSys.Alarms.AlarmTrigger _trigger;
    /// <summary>
    /// Field 1 is an optional nested message, written length-delimited; when trigger is null
    /// nothing is written, so the receiver leaves the property null.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"trigger", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Pb.CmnSys.Alarms.AlarmTrigger trigger
    {
      get { return _trigger; }
      // Any assignment raises PropertyChanged, even when it stores the same reference again;
      // protobuf-net assigns through this property when reading field 1, so listeners attached
      // before a merge are notified too.
      set { _trigger = value;
        this.OnPropertyChanged(@"trigger");
      }
    }
    /// <summary>
    /// Created lazily to hold fields whose numbers this contract does not declare, so they survive
    /// a read-then-write round trip; it stays null until something asks for it with createIfMissing
    /// true.
    /// </summary>
    private IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // Fires only when at least one handler is attached; the name passed by each setter must
      // match the C# property name for bindings to pick the change up.
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    
    /// <summary>
    /// protobuf-net calls this explicit interface member; with createIfMissing true the holder is
    /// created and stored in extensionObject through the ref parameter.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Has no declared fields, so a default instance serializes to an empty payload; any unknown
  /// fields that are received still land in extensionObject.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"TriggerAlarmRsp")]
  public class TriggerAlarmRsp : IExtensible, INotifyPropertyChanged
  {
    private IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, ProtoContract(Name=@"AcknowledgeAlarmReq")]
  public class AcknowledgeAlarmReq : IExtensible, INotifyPropertyChanged
  {
    private Pb.CmnSys.Alarms.AlarmAcknowledge _acknowledge;
    /// <summary>
    /// Field 1 is encoded like TriggerAlarmReq.trigger: a nested message that is skipped when null.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"acknowledge", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Pb.CmnSys.Alarms.AlarmAcknowledge acknowledge
    {
      get { return _acknowledge; }
      set { _acknowledge = value;
        this.OnPropertyChanged(@"acknowledge");
      }
    }
    private IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, ProtoContract(Name=@"AcknowledgeAlarmRsp")]
  public class AcknowledgeAlarmRsp : IExtensible, INotifyPropertyChanged
  {
    private IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Null is the only way to mark either field absent; an empty array counts as set and is written
  /// as a zero-length field.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"PurgeAlarmReq")]
  public class PurgeAlarmReq : IExtensible, INotifyPropertyChanged
  {

    private byte[] _alarm_id;
    /// <summary>
    /// There is no DefaultValue attribute here, so presence on the wire is decided by
    /// ShouldSerializealarm_id below.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"alarm_id", DataFormat = DataFormat.Default)]
    public byte[] alarm_id
    {
      get { return _alarm_id ?? null; }
      set { _alarm_id = value;
        this.OnPropertyChanged(@"alarm_id");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool alarm_idSpecified
    {
      // Presence is a plain null test: after alarm_id = new byte[0] this reads true.
      get { return _alarm_id!= null; }
      // Setting false while an array is held clears the field to null; it assigns the field
      // directly, so no PropertyChanged is raised.
      set { if (value == (_alarm_id == null)) _alarm_id= value ? alarm_id : null; }
    }
    /// <summary>
    /// protobuf-net and the component model find these private methods by name through reflection,
    /// so renaming the property without renaming them breaks that link.
    /// </summary>
    private bool ShouldSerializealarm_id() { return alarm_idSpecified; }
    private void Resetalarm_id() { alarm_idSpecified = false; }

    private byte[] _user_id;
    /// <summary>
    /// Field 2 is encoded and gated for presence in the same way as alarm_id.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"user_id", DataFormat = DataFormat.Default)]
    public byte[] user_id
    {
      get { return _user_id ?? null; }
      set { _user_id = value;
        this.OnPropertyChanged(@"user_id");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_idSpecified
    {
      get { return _user_id!= null; }
      set { if (value == (_user_id== null)) _user_id= value ? user_id : null; }
    }
    private bool ShouldSerializeuser_id() { return user_idSpecified; }
    private void Resetuser_id() { user_idSpecified = false; }
    private IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, ProtoContract(Name=@"PurgeAlarmRsp")]
  public class PurgeAlarmRsp : IExtensible, INotifyPropertyChanged
  {
    private IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
