/*
 * Carries one access control event record, with the contract name EventAccessControlRex, as a
 * protobuf-net message of nine optional fields numbered 1 to 9. Each non-Gid value lives in a
 * nullable field whose null state means absent. The getter masks that with a default, while the
 * Specified property and ShouldSerialize method report it to the serializer. Value setters store
 * and then raise PropertyChanged, and an extension object created on demand holds tags the class
 * does not declare.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Xml.Serialization;
using global::ProtoBuf;

namespace Pb.CmnSys.Events
{

  /// <summary>
  /// Implementing IExtensible preserves unrecognized tags through protobuf-net, and
  /// INotifyPropertyChanged reports each value assignment to listeners.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventAccessControlRex")]
  public class EventAccessControlRex : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// A nullable field left null is skipped on write, so only assigned values travel on the wire.
    /// </summary>
    private Pb.CmnSys.AccessControl.AccessControlType? _access_control_type;
    /// <summary>
    /// For the Gid members, null is the single absence marker, and DefaultValue(null) on each
    /// property states the same.
    /// </summary>
    private global::Pb.CmnSys.Gid _access_control_system_gid = null;
    private global::Pb.CmnSys.Gid _external_event_gid = null;
    private string _card_number;
    private int? _door_event_detail;
    private string _user_defined_event_type;
    private string _identity_first_name;
    private string _identity_last_name;
    private global::Pb.CmnSys.Gid _identity_gid = null;

    public EventAccessControlRex() {}
  
    /// <summary>
    /// Under ZigZag encoding a value n becomes 2n for n at or above zero and -2n-1 below zero, so
    /// -3 is written as 5.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"access_control_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public Pb.CmnSys.AccessControl.AccessControlType access_control_type
    {
      // Reading an absent field yields ACCESS_CONTROL_TYPE_UNKNOWN, and
      // access_control_typeSpecified must be checked to know whether UNKNOWN was actually sent.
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
      // Nothing happens unless the request flips presence. True on null stores UNKNOWN through the
      // getter, false nulls the field, and neither path notifies listeners.
      set { if (value == (_access_control_type == null))
        _access_control_type = value ? this.access_control_type : (Pb.CmnSys.AccessControl.AccessControlType?)null; }
    }
    /// <summary>
    /// protobuf-net discovers these by their ShouldSerialize and Reset prefixes, so emission
    /// depends on presence and not on the value.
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
      // Because null reads back as "", an empty card number and a missing one differ only in
      // card_numberSpecified.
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
      // Turning presence on for a null field stores "", and turning it off discards whatever text
      // was held.
      set { if (value == (_card_number == null))
        _card_number = value ? this.card_number : null; }
    }
    private bool ShouldSerializecard_number() { return card_numberSpecified; }
    private void Resetcard_number() { card_numberSpecified = false; }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"door_event_detail", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int door_event_detail
    {
      // A missing detail returns 0, identical to a real 0 unless door_event_detailSpecified is
      // read.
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
      // True on a null field stores "", which marks the value present and writes it as an empty
      // string.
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
      /// Handlers receive this instance as sender and the property's snake_case name, and nothing
      /// is raised when no handler is attached.
      /// </summary>
      protected virtual void OnPropertyChanged(string propertyName)
      {
          if (this.PropertyChanged != null)
              this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }

      private IExtension extensionObject;
      /// <summary>
      /// protobuf-net uses this explicit member to reach stored unknown tags, and it creates the
      /// extension object on first use only when createIfMissing is true.
      /// </summary>
      IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
