/*
 * Defines the held-open-normal access-control door event as a protobuf-net message whose nine
 * optional fields at tags 1 to 9 match those of the other door events here. Value and string
 * properties keep a nullable backing field, so a getter can return a default while the field stays
 * absent from the output. The matching XxxSpecified, ShouldSerializeX and ResetX members all read
 * or change that same backing field. Gid references have no Specified pair and are present exactly
 * when non-null. Each public setter raises PropertyChanged after the store, using the property
 * name as the event argument.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace Pb.CmnSys.Events 
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventAccessControlDoorHeldOpenNormal")]
  public class EventAccessControlDoorHeldOpenNormal : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    public EventAccessControlDoorHeldOpenNormal() {}
    
    private Pb.CmnSys.AccessControl.AccessControlType? _access_control_type;
    /// <summary>
    /// This field is encoded as a varint without zigzag, which is what DataFormat.TwosComplement
    /// selects. Negative enum values therefore cost ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"access_control_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.CmnSys.AccessControl.AccessControlType access_control_type
    {
      // When the backing field is null, this returns ACCESS_CONTROL_TYPE_UNKNOWN, but that default
      // is never written out.
      get { return _access_control_type ?? Pb.CmnSys.AccessControl.AccessControlType.ACCESS_CONTROL_TYPE_UNKNOWN; }
      set { _access_control_type = value; OnPropertyChanged("access_control_type");}
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool access_control_typeSpecified
    {
        get => _access_control_type != null;
        set
        {
            // The comparison means the field changes only when the state flips. Example: from
            // null, true stores ACCESS_CONTROL_TYPE_UNKNOWN, which is then serialized. From a set
            // value, false nulls it. Any other call leaves the field alone without an event.
            if (value == (_access_control_type == null))
                _access_control_type = value ? this.access_control_type : (Pb.CmnSys.AccessControl.AccessControlType?)null;
        }
    }
    private bool ShouldSerializeaccess_control_type() => access_control_typeSpecified;
    private void Resetaccess_control_type() => access_control_typeSpecified = false;
    private Gid _access_control_system_gid;
    /// <summary>
    /// There is no Specified companion for this field. A null Gid is simply skipped when writing,
    /// and DefaultValue(null) states the same default for the component model.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"access_control_system_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid access_control_system_gid
    {
      get { return _access_control_system_gid; }
      set { _access_control_system_gid = value; OnPropertyChanged("access_control_system_gid");}
    }

    private Gid _external_event_gid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"external_event_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid external_event_gid
    {
      get { return _external_event_gid; }
      set { _external_event_gid = value; OnPropertyChanged("external_event_gid");}
    }

    private string _card_number;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"card_number", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string card_number
    {
      // An absent number and an empty one both read as "". Only card_numberSpecified tells them
      // apart.
      get { return _card_number ?? ""; }
      set { _card_number = value; OnPropertyChanged("card_number");}
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool card_numberSpecified
    {
        get => _card_number != null;
        set
        {
            // If set to true while the field is null, this stores "" so an empty string is sent.
            // If set to false, it discards any stored number, for example "1234" becomes null and
            // the getter reverts to "".
            if (value == (_card_number == null))
                _card_number = value ? this.card_number : null;
        }
    }
    /// <summary>
    /// These are found by naming convention, not called here. The serializer asks
    /// ShouldSerializecard_number before writing tag 4, and Resetcard_number clears the field the
    /// same way setting card_numberSpecified to false would.
    /// </summary>
    private bool ShouldSerializecard_number() => card_numberSpecified;
    private void Resetcard_number() => card_numberSpecified = false;
    private int? _door_event_detail;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"door_event_detail", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int door_event_detail
    {
      // If the field is unset, this returns 0. A stored 0 is still written, because presence comes
      // from the nullable field, not from the value.
      get { return _door_event_detail ?? default(int); }
      set { _door_event_detail = value; OnPropertyChanged("door_event_detail");}
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool door_event_detailSpecified
    {
        get => _door_event_detail != null;
        set
        {
            // Switching presence on stores 0. Switching it off nulls the field, so a stored 42
            // would then read as 0 and not be written.
            if (value == (_door_event_detail == null))
                _door_event_detail = value ? this.door_event_detail : (int?)null;
        }
    }
    private bool ShouldSerializedoor_event_detail() => door_event_detailSpecified;
    private void Resetdoor_event_detail() => door_event_detailSpecified = false;
    private string _user_defined_event_type;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"user_defined_event_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_defined_event_type
    {
      // This string and the two name strings that follow use the same null-backed pattern as
      // card_number: they read as "" when unset and are serialized only once a value, even "", has
      // been assigned.
      get { return _user_defined_event_type ?? ""; }
      set { _user_defined_event_type = value; OnPropertyChanged("user_defined_event_type");}
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_defined_event_typeSpecified
    {
        get => _user_defined_event_type != null;
        set
        {
            if (value == (_user_defined_event_type == null))
                _user_defined_event_type = value ? this.user_defined_event_type : null;
        }
    }
    private bool ShouldSerializeuser_defined_event_type() => user_defined_event_typeSpecified;
    private void Resetuser_defined_event_type() => user_defined_event_typeSpecified = false;
    private string _identity_first_name;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"identity_first_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string identity_first_name
    {
      get { return _identity_first_name ?? ""; }
      set { _identity_first_name = value; OnPropertyChanged("identity_first_name");}
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool identity_first_nameSpecified
    {
        get => _identity_first_name != null;
        set
        {
            if (value == (_identity_first_name == null))
                _identity_first_name = value ? this.identity_first_name : null;
        }
    }
    private bool ShouldSerializeidentity_first_name() => identity_first_nameSpecified;
    private void Resetidentity_first_name() => identity_first_nameSpecified = false;
    private string _identity_last_name;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"identity_last_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string identity_last_name
    {
      get { return _identity_last_name ?? ""; }
      set { _identity_last_name = value; OnPropertyChanged("identity_last_name");}
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool identity_last_nameSpecified
    {
        get => _identity_last_name != null;
        set
        {
            if (value == (_identity_last_name == null))
                _identity_last_name = value ? this.identity_last_name : null;
        }
    }
    private bool ShouldSerializeidentity_last_name() => identity_last_nameSpecified;
    private void Resetidentity_last_name() => identity_last_nameSpecified = false;
    private Gid _identity_gid;
    /// <summary>
    /// Identity Gid at tag 9 can be null. Callers must check it, since no empty default is
    /// substituted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"identity_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid identity_gid
    {
      get { return _identity_gid; }
      set { _identity_gid = value; OnPropertyChanged("identity_gid");}
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // The handler is invoked synchronously on the setter's thread, with this instance as sender.
      if (PropertyChanged != null)
          PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Hands protobuf-net the store for unrecognised fields. Passing createIfMissing true creates
    /// it in extensionObject on first use, while false returns the current reference, null if
    /// nothing was stored.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }
  
}
