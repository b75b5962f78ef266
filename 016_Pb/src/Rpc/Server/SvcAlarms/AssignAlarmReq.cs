/*
 * Server-side protobuf-net message carrying four optional values: alarm_id (tag 1), user_id (tag
 * 2) and assigned_user_id (tag 3) as byte arrays, and assigned_user_name (tag 4) as a string.
 * Presence for each member is tracked by whether its backing field is null. Each member also has a
 * Specified flag and ShouldSerialize and Reset helpers that serializers find by name. Setters
 * raise PropertyChanged, and fields not in the contract are preserved in extensionObject.
 */
namespace Pb.Rpc.Server.SvcAlarms
{
  using global::System;
  using global::System.ComponentModel;
  using global::System.Xml.Serialization;
  using global::ProtoBuf;

  /// <summary>
  /// The contract name and tags 1 to 4 fix the wire layout, so peers must agree on them.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AssignAlarmReq")]
  public class AssignAlarmReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private byte[] _alarm_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"alarm_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] alarm_id
    {
      // default(byte[]) is null, so an absent alarm_id reads as null. The same holds for user_id
      // and assigned_user_id below.
      get { return _alarm_id ?? (_alarm_id = default(byte[])); }
      set { _alarm_id = value; this.OnPropertyChanged(nameof(alarm_id)); }
    }
    // <summary>Gets or sets whether the "alarm_id" property value is explicitly specified [default: false]</summary>
    [XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool alarm_idSpecified { get { return _alarm_id != null; } set { if(value == (_alarm_id==null)) _alarm_id = value ? alarm_id : (byte[])null; } }
    private bool ShouldSerializealarm_id() { return alarm_idSpecified; }
    /// <summary>
    /// Reset goes through the Specified setter, which assigns the field directly and so raises no
    /// PropertyChanged.
    /// </summary>
    private void Resetalarm_id() { alarm_idSpecified = false; }

    private byte[] _user_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] user_id
    {
      get { return _user_id ?? (_user_id = default(byte[])); }
      set { _user_id = value; OnPropertyChanged(nameof(user_id)); }
    }
    // <summary>Gets or sets whether the "user_id" property value is explicitly specified [default: false]</summary>
    [XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_idSpecified { get { return _user_id != null; } set { if(value == (_user_id==null)) _user_id = value ? user_id : (byte[])null; } }
    private bool ShouldSerializeuser_id() { return user_idSpecified; }
    private void Resetuser_id() { user_idSpecified = false; }

    private byte[] _assigned_user_id;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"assigned_user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] assigned_user_id
    {
      get { return _assigned_user_id ?? (_assigned_user_id = default(byte[])); }
      set { _assigned_user_id = value; OnPropertyChanged(nameof(assigned_user_id)); }
    }
    // <summary>Gets or sets whether the "assigned_user_id" property value is explicitly specified [default: false]</summary>
    [XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool assigned_user_idSpecified { get { return _assigned_user_id != null; } set { if(value == (_assigned_user_id==null)) _assigned_user_id = value ? assigned_user_id : (byte[])null; } }
    private bool ShouldSerializeassigned_user_id() { return assigned_user_idSpecified; }
    private void Resetassigned_user_id() { assigned_user_idSpecified = false; }

    private string _assigned_user_name;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"assigned_user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string assigned_user_name
    {
      // Unlike the byte-array members, this getter returns an empty string when unset but does not
      // store it. The field stays null, so assigned_user_nameSpecified remains false.
      get { return _assigned_user_name ?? ""; }
      set { _assigned_user_name = value; OnPropertyChanged(nameof(assigned_user_name)); }
    }
    // <summary>Gets or sets whether the "assigned_user_name" property value is explicitly specified [default: false]</summary>
    [XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool assigned_user_nameSpecified { get { return _assigned_user_name != null; } set { if(value == (_assigned_user_name==null)) _assigned_user_name = value ? assigned_user_name : (string)null; } }
    /// <summary>
    /// Worked case: setting assigned_user_nameSpecified to true while the field is unset evaluates
    /// true == true and then assigns the getter's empty string. The field becomes non-null, so this
    /// returns true and tag 4 is written with an empty string. The byte-array flags cannot be
    /// turned on this way, because their getters return null.
    /// </summary>
    private bool ShouldSerializeassigned_user_name() { return assigned_user_nameSpecified; }
    private void Resetassigned_user_name() { assigned_user_nameSpecified = false; }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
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
