/*
 * Server-side message identifying an alarm (alarm_id, tag 1) and a user (user_id, tag 2), both as
 * optional byte arrays. Each member's presence is simply whether its field is non-null. The
 * Specified, ShouldSerialize and Reset helpers all read or clear that state, and the property
 * setters raise PropertyChanged. Unrecognised fields are kept in extensionObject.
 */
namespace Pb.Rpc.Server.SvcAlarms
{
  using global::System;
  using global::System.ComponentModel;
  using global::System.Xml.Serialization;
  using global::ProtoBuf;

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"UnassignAlarmReq")]
  public class UnassignAlarmReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private byte[] _alarm_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"alarm_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] alarm_id
    {
      // An unset alarm_id comes back as null because default(byte[]) is null, and nothing is
      // allocated.
      get { return _alarm_id ?? (_alarm_id = default(byte[])); }
      set { _alarm_id = value; this.OnPropertyChanged(nameof(alarm_id)); }
    }
    // <summary>Gets or sets whether the "alarm_id" property value is explicitly specified [default: false]</summary>
    [XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool alarm_idSpecified { get { return _alarm_id != null; } set { if(value == (_alarm_id==null)) _alarm_id = value ? alarm_id : (byte[])null; } }
    /// <summary>
    /// Governs tag 1 on write: true for any non-null array and false only for null.
    /// </summary>
    private bool ShouldSerializealarm_id() { return alarm_idSpecified; }
    private void Resetalarm_id() { alarm_idSpecified = false; }

    private byte[] _user_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] user_id
    {
      get { return _user_id ?? (_user_id = default(byte[])); }
      // Assigning null here removes user_id from the next serialization and still raises
      // PropertyChanged, whereas Resetuser_id clears it silently.
      set { _user_id = value; OnPropertyChanged(nameof(user_id)); }
    }
    // <summary>Gets or sets whether the "user_id" property value is explicitly specified [default: false]</summary>
    [XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_idSpecified { get { return _user_id != null; } set { if(value == (_user_id==null)) _user_id = value ? user_id : (byte[])null; } }
    private bool ShouldSerializeuser_id() { return user_idSpecified; }
    private void Resetuser_id() { user_idSpecified = false; }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
        // The delegate is read once into a local, so the null check and the call see the same
        // handler list.
        var handler = this.PropertyChanged;
        if (handler != null)
        {
            handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
