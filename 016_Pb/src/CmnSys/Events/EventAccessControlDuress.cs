/*
 * Carries one access control event record, serialized under the contract name
 * EventAccessControlDuress, as a protobuf-net message of nine optional fields tagged 1 to 9.
 * Nullable backing fields record presence: null means absent, and the public getters substitute
 * UNKNOWN, 0 or "". Specified properties and ShouldSerialize methods turn that presence into
 * serializer decisions. Each value setter raises PropertyChanged after storing, and unmapped tags
 * go to a lazily created extension object.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Xml.Serialization;
using global::ProtoBuf;

namespace Pb.CmnSys.Events
{

  /// <summary>
  /// The two interfaces let unknown tags be kept through protobuf-net and let data bindings observe
  /// each value assignment.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventAccessControlDuress")]
  public class EventAccessControlDuress : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// These fields start as null, so a newly constructed message has every field absent and
    /// serializes to no fields at all.
    /// </summary>
    private Pb.CmnSys.AccessControl.AccessControlType? _access_control_type;
    /// <summary>
    /// Gid values use null as their only absence marker, since none of the three has a Specified
    /// property or ShouldSerialize method.
    /// </summary>
    private global::Pb.CmnSys.Gid _access_control_system_gid = null;
    private global::Pb.CmnSys.Gid _external_event_gid = null;
    private string _card_number;
    private int? _door_event_detail;
    private string _user_defined_event_type;
    private string _identity_first_name;
    private string _identity_last_name;
    private global::Pb.CmnSys.Gid _identity_gid = null;

    public EventAccessControlDuress() {}
  
    /// <summary>
    /// ZigZag keeps small negative values compact on the wire, for example -2 is written as 3 and 2
    /// as 4.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"access_control_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public Pb.CmnSys.AccessControl.AccessControlType access_control_type
    {
      get { return _access_control_type ?? Pb.CmnSys.AccessControl.AccessControlType.ACCESS_CONTROL_TYPE_UNKNOWN; }
      set { _access_control_type = value;
        OnPropertyChanged("access_control_type");
      }
    }      
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool access_control_typeSpecified
    {
      get { return _access_control_type != null; }
      // The setter only acts when the request changes presence. True on a null field copies in
      // UNKNOWN from the getter, false clears it to null, and no change notification fires.
      set { if (value == (_access_control_type == null))
        _access_control_type = value ? this.access_control_type : (Pb.CmnSys.AccessControl.AccessControlType?)null; }
    }
    /// <summary>
    /// These two methods follow the name-based pattern protobuf-net looks for, tying emission and
    /// reset to the nullable field.
    /// </summary>
    private bool ShouldSerializeaccess_control_type() { return access_control_typeSpecified; }
    private void Resetaccess_control_type() { access_control_typeSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"access_control_system_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.CmnSys.Gid access_control_system_gid
    {
      get { return _access_control_system_gid; }
      set { _access_control_system_gid = value;
        OnPropertyChanged("access_control_system_gid");
      }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"external_event_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.CmnSys.Gid external_event_gid
    {
      get { return _external_event_gid; }
      set { _external_event_gid = value;
        OnPropertyChanged("external_event_gid");
      }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"card_number", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string card_number
    {
      // The getter hides absence by returning "", so callers that need to know whether a card
      // number arrived must read card_numberSpecified.
      get { return _card_number ?? ""; }
      set { _card_number = value;
        OnPropertyChanged("card_number");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool card_numberSpecified
    {
      get { return _card_number != null; }
      // Example: on a null field, setting true stores "" and the field becomes present and is
      // written as an empty string.
      set { if (value == (_card_number == null))
        _card_number = value ? this.card_number : null; }
    }
    private bool ShouldSerializecard_number() { return card_numberSpecified; }
    private void Resetcard_number() { card_numberSpecified = false; }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"door_event_detail", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int door_event_detail
    {
      // The fallback 0 matches an explicit 0, and door_event_detailSpecified is the only way to
      // tell them apart.
      get { return _door_event_detail ?? 0; }
      set { _door_event_detail = value;
        OnPropertyChanged("door_event_detail");
      }
    }      
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool door_event_detailSpecified
    {
      get { return _door_event_detail != null; }
      set { if (value == (_door_event_detail == null))
        _door_event_detail = value ? this.door_event_detail : (int?)null; }
    }
    private bool ShouldSerializedoor_event_detail() { return door_event_detailSpecified; }
    private void Resetdoor_event_detail() { door_event_detailSpecified = false; }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"user_defined_event_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_defined_event_type
    {
      get { return _user_defined_event_type ?? ""; }
      set { _user_defined_event_type = value;
        OnPropertyChanged("user_defined_event_type");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_defined_event_typeSpecified
    {
      get { return _user_defined_event_type != null; }
      // Assigning false here discards the stored text, not just the flag, so a later true restores
      // "" rather than the old value.
      set { if (value == (_user_defined_event_type == null))
        _user_defined_event_type = value ? this.user_defined_event_type : null; }
    }
    private bool ShouldSerializeuser_defined_event_type() { return user_defined_event_typeSpecified; }
    private void Resetuser_defined_event_type() { user_defined_event_typeSpecified = false; }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"identity_first_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string identity_first_name
    {
      get { return _identity_first_name ?? ""; }
      set { _identity_first_name = value;
        OnPropertyChanged("identity_first_name");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool identity_first_nameSpecified
    {
      get { return _identity_first_name != null; }
      set { if (value == (_identity_first_name == null))
        _identity_first_name = value ? this.identity_first_name : null; }
    }
    private bool ShouldSerializeidentity_first_name() { return identity_first_nameSpecified; }
    private void Resetidentity_first_name() { identity_first_nameSpecified = false; }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"identity_last_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string identity_last_name
    {
      get { return _identity_last_name ?? ""; }
      set { _identity_last_name = value;
        OnPropertyChanged("identity_last_name");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool identity_last_nameSpecified
    {
      get { return _identity_last_name != null; }
      set { if (value == (_identity_last_name == null))
        _identity_last_name = value ? this.identity_last_name : null; }
    }
    private bool ShouldSerializeidentity_last_name() { return identity_last_nameSpecified; }
    private void Resetidentity_last_name() { identity_last_nameSpecified = false; }

    /// <summary>
    /// Tag 9 is the last mapped field, and any higher tag read from a stream ends up in the
    /// extension object.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"identity_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.CmnSys.Gid identity_gid
    {
      get { return _identity_gid; }
      set { _identity_gid = value;
        OnPropertyChanged("identity_gid");
      }
    }

      public event PropertyChangedEventHandler PropertyChanged;
      /// <summary>
      /// The subscriber check comes first, so without listeners an assignment costs only the stored
      /// value and that null test.
      /// </summary>
      protected virtual void OnPropertyChanged(string propertyName)
      {
          if (this.PropertyChanged != null)
              this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }

      private IExtension extensionObject;
      /// <summary>
      /// The extension storage is allocated only when protobuf-net asks with createIfMissing true,
      /// for instance when it meets an unmapped tag.
      /// </summary>
      IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
