/*
 * Records, per server, its id bytes and connection parameters, whether it can connect and has
 * connected to access control, the size of its system events database drive, its version, its
 * access control service start time and its private connection parameters.
 * ElectionAccessControlState holds these State entries as repeated field 1. Each State is the same
 * type that ElectionAccessControlHistory and ElectionAccessControlStatus carry as
 * local_election_data. Scalar fields keep presence in nullable backing fields and are written only
 * when set, message fields are absent when null, and every setter raises PropertyChanged.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.CmnServ.AccessControl
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ElectionAccessControlState")]
  public class ElectionAccessControlState : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// The list instance never changes; the deserializer appends to it, and adding or removing
    /// entries raises no PropertyChanged. It is an ordered list, so two entries with the same
    /// server id can coexist unless callers prevent it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ElectionAccessControlState.State> _election_criteria_map = new global::System.Collections.Generic.List<ElectionAccessControlState.State>();
    [global::ProtoBuf.ProtoMember(1, Name=@"election_criteria_map", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ElectionAccessControlState.State> election_criteria_map
    {
      get { return _election_criteria_map; }
    }

    #region INotifyPropertyChanged Members
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    #endregion
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"State")]
    public class State : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
    #region INotifyPropertyChanged Members
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    #endregion
      /// <summary>
      /// An unset id reads as null, not as an empty array, and field 1 is then not written.
      /// </summary>
      private byte[] _server_id;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"server_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public byte[] server_id
      {
        get { return _server_id ?? null; }
        set { _server_id = value; OnPropertyChanged("server_id"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool server_idSpecified
      {
        get { return _server_id != null; }
        // Setting true while unset cannot create an array, so the field stays null; presence comes
        // only from assigning server_id. Setting false clears any array that was stored.
        set { if (value == (_server_id == null)) _server_id = value ? server_id : null; }
      }
      private bool ShouldSerializeserver_id() { return server_idSpecified; }
      private void Resetserver_id() { server_idSpecified = false; }

      /// <summary>
      /// Field 2; a null reference leaves the connection parameters out of the message. Field 8
      /// holds the private counterpart separately.
      /// </summary>
      private Pb.CmnSys.AccessControl.AccessControlConnectionInfo _connection_param;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"connection_param", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public Pb.CmnSys.AccessControl.AccessControlConnectionInfo connection_param
      {
        get { return _connection_param; }
        set { _connection_param = value; OnPropertyChanged("connection_param"); }
      }

      private bool? _can_connect_to_access_control;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"can_connect_to_access_control", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool can_connect_to_access_control
      {
        // An unset field reads false, the same as an explicit false, so a missing answer and a
        // negative one look alike unless can_connect_to_access_controlSpecified is checked.
        get { return _can_connect_to_access_control ?? default(bool); }
        set { _can_connect_to_access_control = value; OnPropertyChanged("can_connect_to_access_control"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool can_connect_to_access_controlSpecified
      {
        get { return _can_connect_to_access_control != null; }
        // Flips presence only. Setting true on an unset field stores false, so field 3 is written
        // as false. Setting false returns the field to null. Repeating the current state does
        // nothing.
        set { if (value == (_can_connect_to_access_control == null)) _can_connect_to_access_control = value ? can_connect_to_access_control : (bool?)null; }
      }
      private bool ShouldSerializecan_connect_to_access_control() { return can_connect_to_access_controlSpecified; }
      private void Resetcan_connect_to_access_control() { can_connect_to_access_controlSpecified = false; }

      private bool? _has_previously_connected_to_access_control;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"has_previously_connected_to_access_control", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool has_previously_connected_to_access_control
      {
        // The same unset-reads-false rule applies here;
        // has_previously_connected_to_access_controlSpecified separates "never reported" from
        // "reported false".
        get { return _has_previously_connected_to_access_control ?? default(bool); }
        set { _has_previously_connected_to_access_control = value; OnPropertyChanged("has_previously_connected_to_access_control"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool has_previously_connected_to_access_controlSpecified
      {
        get { return _has_previously_connected_to_access_control != null; }
        set { if (value == (_has_previously_connected_to_access_control == null)) _has_previously_connected_to_access_control = value ? has_previously_connected_to_access_control : (bool?)null; }
      }
      private bool ShouldSerializehas_previously_connected_to_access_control() { return has_previously_connected_to_access_controlSpecified; }
      private void Resethas_previously_connected_to_access_control() { has_previously_connected_to_access_controlSpecified = false; }

      private long? _size_of_system_events_db_drive;
      /// <summary>
      /// TwosComplement writes a plain varint of 7 bits per byte. A size of 500,000,000,000 needs
      /// 39 bits and so takes 6 bytes, and any negative value takes 10.
      /// </summary>
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"size_of_system_events_db_drive", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(long))]
      public long size_of_system_events_db_drive
      {
        get { return _size_of_system_events_db_drive ?? default(long); }
        set { _size_of_system_events_db_drive = value; OnPropertyChanged("size_of_system_events_db_drive"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool size_of_system_events_db_driveSpecified
      {
        get { return _size_of_system_events_db_drive != null; }
        // Setting true while unset stores 0, so field 5 is then written as 0.
        set { if (value == (_size_of_system_events_db_drive == null)) _size_of_system_events_db_drive = value ? size_of_system_events_db_drive : (long?)null; }
      }
      private bool ShouldSerializesize_of_system_events_db_drive() { return size_of_system_events_db_driveSpecified; }
      private void Resetsize_of_system_events_db_drive() { size_of_system_events_db_driveSpecified = false; }

      /// <summary>
      /// Field 6; a null reference leaves the version out of the message.
      /// </summary>
      private Pb.Eagle.Version _server_version;
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"server_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public Pb.Eagle.Version server_version
      {
        get { return _server_version; }
        set { _server_version = value; OnPropertyChanged("server_version"); }
      }

      private long? _access_control_service_start_time;
      /// <summary>
      /// Uses the same plain varint encoding as field 5. An unset value reads 0, which only
      /// access_control_service_start_timeSpecified can tell apart from a stored 0.
      /// </summary>
      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"access_control_service_start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(long))]
      public long access_control_service_start_time
      {
        get { return _access_control_service_start_time ?? default(long); }
        set { _access_control_service_start_time = value; OnPropertyChanged("access_control_service_start_time"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool access_control_service_start_timeSpecified
      {
        get { return _access_control_service_start_time != null; }
        set { if (value == (_access_control_service_start_time == null)) _access_control_service_start_time = value ? access_control_service_start_time : (long?)null; }
      }
      /// <summary>
      /// protobuf-net calls this to decide whether to write field 7, so an unset start time is left
      /// out rather than sent as 0.
      /// </summary>
      private bool ShouldSerializeaccess_control_service_start_time() { return access_control_service_start_timeSpecified; }
      private void Resetaccess_control_service_start_time() { access_control_service_start_timeSpecified = false; }

      /// <summary>
      /// Field 8; null means absent. It is independent of connection_param, so either, both or
      /// neither may be set.
      /// </summary>
      private Pb.CmnSys.AccessControl.AccessControlConnectionInfoPrivate _connection_param_private;
      [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"connection_param_private", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public Pb.CmnSys.AccessControl.AccessControlConnectionInfoPrivate connection_param_private
      {
        get { return _connection_param_private; }
        set { _connection_param_private = value; OnPropertyChanged("connection_param_private"); }
      }

      /// <summary>
      /// Unknown fields for one State entry are kept here and written back when that entry is
      /// serialized.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  }
}
