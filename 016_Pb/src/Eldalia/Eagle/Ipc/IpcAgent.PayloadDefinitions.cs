/*
 * Defines the protobuf-net message contracts for IPC: a header of ids, types and sizes;
 * ControlReq/ControlRsp and RsuReq/RsuRsp pairs that wrap nested shutdown, startup-confirmation
 * and installer messages; and a console message carrying raw bytes. Each optional scalar keeps a
 * nullable backing field whose null state means absent on the wire. Its public property reads a
 * default when the field is absent (null for data), a paired ...Specified flag reports and toggles
 * presence, and ShouldSerialize... lets protobuf-net skip absent fields. Nested message members
 * use null for absence instead. Each class keeps unrecognised fields in an extension object so
 * they survive a read-then-write round trip.
 */
namespace Pb.Eagle.Ipc
{
  /// <summary>
  /// Six optional scalar fields, tags 1 to 6, all following the presence pattern traced on
  /// message_id below, so each can be sent, omitted, or sent explicitly as zero.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IpcHeader")]
  public class IpcHeader : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Null means the field was not read and will not be written, which keeps it apart from an
    /// explicit 0.
    /// </summary>
    private ulong? _message_id;
    /// <summary>
    /// TwosComplement writes a plain base-128 varint: for example 300 takes two bytes, and large
    /// ulong values take up to ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"message_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong message_id
    {
      // When the field is absent the getter returns 0, so a reader cannot tell absent from a sent
      // 0 through this property; message_idSpecified tells them apart.
      get => _message_id ?? default(ulong);
      // Any assignment marks the field present, even assigning 0, and PropertyChanged fires even
      // when the value is unchanged.
      set { _message_id = value;    OnPropertyChanged("message_id");    
 }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool message_idSpecified
    {
      get => _message_id != null;
      // The body runs only when the request flips the current state. Setting true on an absent
      // field stores message_id's current getter value, 0, so 0 will be written. Setting false on
      // a present field stores null. Requests that match the current state do nothing, and no
      // PropertyChanged is raised either way.
      set { if (value == (_message_id == null)) _message_id = value? message_id : (ulong?)null; }
    }
    /// <summary>
    /// Clears the field back to absent through the Specified setter, so no change event fires.
    /// </summary>
    private void Resetmessage_id() => message_idSpecified = false;
    /// <summary>
    /// protobuf-net calls this by naming convention and writes tag 1 only when it returns true, so
    /// an absent field adds no bytes to the message.
    /// </summary>
    private bool ShouldSerializemessage_id() => message_idSpecified;

    /// <summary>
    /// Signed counterpart of the pattern; an absent value reads as 0.
    /// </summary>
    private long? _message_type;
    /// <summary>
    /// With TwosComplement rather than ZigZag, a negative long such as -1 is sign-extended to 64
    /// bits and takes ten bytes. Switching to ZigZag would change those bytes and break readers
    /// that expect plain varints.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"message_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long message_type
    {
      get => _message_type ?? default(long);
      set { _message_type = value;    OnPropertyChanged("message_type");    
 }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool message_typeSpecified
    {
      get => _message_type != null;
      set { if (value == (_message_type == null)) _message_type = value? message_type : (long?)null; }
    }
    private void Resetmessage_type() => message_typeSpecified = false;
    private bool ShouldSerializemessage_type() => message_typeSpecified;

    /// <summary>
    /// Unsigned size field; absent reads as 0, and 0 is written only when it is marked present.
    /// </summary>
    private ulong? _metadata_size;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"metadata_size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong metadata_size
    {
      get => _metadata_size ?? default(ulong);
      set { _metadata_size = value;    OnPropertyChanged("metadata_size");    
 }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool metadata_sizeSpecified
    {
      get => _metadata_size != null;
      set { if (value == (_metadata_size == null)) _metadata_size = value? metadata_size : (ulong?)null; }
    }
    private void Resetmetadata_size() => metadata_sizeSpecified = false;
    private bool ShouldSerializemetadata_size() => metadata_sizeSpecified;

    /// <summary>
    /// Signed like message_type, so negative values cost ten bytes on the wire.
    /// </summary>
    private long? _payload_type;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"payload_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long payload_type
    {
      get => _payload_type ?? default(long);
      set { _payload_type = value;    OnPropertyChanged("payload_type");    
 }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool payload_typeSpecified
    {
      get => _payload_type != null;
      set { if (value == (_payload_type == null)) _payload_type = value? payload_type : (long?)null; }
    }
    private void Resetpayload_type() => payload_typeSpecified = false;
    private bool ShouldSerializepayload_type() => payload_typeSpecified;

    /// <summary>
    /// Unsigned size field, tag 5; it uses the same presence rules as metadata_size.
    /// </summary>
    private ulong? _payload_size;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"payload_size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong payload_size
    {
      get => _payload_size ?? default(ulong);
      set { _payload_size = value;    OnPropertyChanged("payload_size");    
 }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool payload_sizeSpecified
    {
      get => _payload_size != null;
      set { if (value == (_payload_size == null)) _payload_size = value? payload_size : (ulong?)null; }
    }
    private void Resetpayload_size() => payload_sizeSpecified = false;
    private bool ShouldSerializepayload_size() => payload_sizeSpecified;

    /// <summary>
    /// Signed status field, tag 6; an absent status reads as 0, the same as an explicit 0 unless
    /// statusSpecified is checked.
    /// </summary>
    private long? _status;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long status
    {
      get => _status ?? default(long);
      set { _status = value;    OnPropertyChanged("status");    
 }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool statusSpecified
    {
      get => _status != null;
      set { if (value == (_status == null)) _status = value? status : (long?)null; }
    }
    private void Resetstatus() => statusSpecified = false;
    private bool ShouldSerializestatus() => statusSpecified;

    /// <summary>
    /// protobuf-net stores fields it does not recognise here during reads and writes them back on
    /// serialization. GetExtensionObject creates the store only when createIfMissing is true;
    /// otherwise the field stays null until then.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Raised only by the value setters, never by the Specified setters or the Reset methods,
        /// so a listener sees no event when presence alone is cleared.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // With no subscriber attached, nothing is raised and the event arguments are not
            // built.
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

  }

  /// <summary>
  /// This is now a oneof
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ControlReq")]
  public class ControlReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Selector field, tag 1. It follows the scalar presence pattern, and an absent selector reads
    /// as 0.
    /// </summary>
    private long? _control_type;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"control_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long control_type
    {
      get => _control_type ?? default(long);
      set { _control_type = value;    OnPropertyChanged("control_type");    
 }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool control_typeSpecified
    {
      get => _control_type != null;
      set { if (value == (_control_type == null)) _control_type = value? control_type : (long?)null; }
    }
    private void Resetcontrol_type() => control_typeSpecified = false;
    private bool ShouldSerializecontrol_type() => control_typeSpecified;

    /// <summary>
    /// Nested message members need no Specified pair: null already means absent, protobuf-net
    /// writes nothing for a null member, and DefaultValue(null) records that null is the default.
    /// </summary>
    private ShutdownReq _shutdown;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"shutdown", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ShutdownReq shutdown
    {
      // Unlike the scalar getters, this returns null when absent, so callers must null-check
      // before reading the nested message.
      get => _shutdown;
      set { _shutdown = value;    OnPropertyChanged("shutdown");    
 }
    }

    /// <summary>
    /// Tag 3. Setting it leaves shutdown untouched, so a sender that fills both writes both; the
    /// matching control_type is set separately.
    /// </summary>
    private ConfirmStartupReq _confirm_startup;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"confirm_startup", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ConfirmStartupReq confirm_startup
    {
      get => _confirm_startup;
      set { _confirm_startup = value;    OnPropertyChanged("confirm_startup");    
 }
    }

    private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

  }

  /// <summary>
  /// This is now a oneof
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ControlRsp")]
  public class ControlRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Response selector, tag 1. It is a signed long like control_type, so the same ten-byte cost
    /// applies to negative values.
    /// </summary>
    private long? _type;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long type
    {
      get => _type ?? default(long);
      set { _type = value;    OnPropertyChanged("type");    
 }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool typeSpecified
    {
      get => _type != null;
      set { if (value == (_type == null)) _type = value? type : (long?)null; }
    }
    private void Resettype() => typeSpecified = false;
    private bool ShouldSerializetype() => typeSpecified;

    /// <summary>
    /// Null means no shutdown response is carried, and the getter hands back null rather than an
    /// empty message.
    /// </summary>
    private ShutdownRsp _shutdown;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"shutdown", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ShutdownRsp shutdown
    {
      get => _shutdown;
      set { _shutdown = value;    OnPropertyChanged("shutdown");    
 }
    }

    /// <summary>
    /// Tag 3. It is independent of shutdown; assigning one does not clear the other.
    /// </summary>
    private ConfirmStartupRsp _confirm_startup;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"confirm_startup", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ConfirmStartupRsp confirm_startup
    {
      get => _confirm_startup;
      set { _confirm_startup = value;    OnPropertyChanged("confirm_startup");    
 }
    }

    private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

  }

  /// <summary>
  /// Pending Io:
  /// {
  ///  SetAgentParameter...
  /// }
  /// This is now a oneof
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RsuReq")]
  public class RsuReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Selector for the Rsu request, tag 1; it is read as 0 when absent.
    /// </summary>
    private long? _type;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long type
    {
      get => _type ?? default(long);
      set { _type = value;    OnPropertyChanged("type");    
 }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool typeSpecified
    {
      get => _type != null;
      set { if (value == (_type == null)) _type = value? type : (long?)null; }
    }
    private void Resettype() => typeSpecified = false;
    private bool ShouldSerializetype() => typeSpecified;

    /// <summary>
    /// Carries the installer request. Null omits tag 2 entirely, and readers get null back from the
    /// getter.
    /// </summary>
    private RunInstallerReq _run_installer_req;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"run_installer_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RunInstallerReq run_installer_req
    {
      get => _run_installer_req;
      set { _run_installer_req = value;    OnPropertyChanged("run_installer_req");    
 }
    }

    private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

  }

  /// <summary>
  /// installer_path will eventually be deprecated in favor of fixed locations
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RunInstallerReq")]
  public class RunInstallerReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Optional string, tag 1; null marks it absent.
    /// </summary>
    private string _installer_path;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"installer_path", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string installer_path
    {
      // Absent reads as "", while assigning "" marks the field present and writes a zero-length
      // string. Assigning null through this setter returns it to absent.
      get => _installer_path ?? "";
      set { _installer_path = value;    OnPropertyChanged("installer_path");    
 }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool installer_pathSpecified
    {
      get => _installer_path != null;
      // Setting true on an absent path stores the getter's "" so an empty string is sent; setting
      // false stores null.
      set { if (value == (_installer_path == null)) _installer_path = value? installer_path : (string)null; }
    }
    private void Resetinstaller_path() => installer_pathSpecified = false;
    private bool ShouldSerializeinstaller_path() => installer_pathSpecified;

    /// <summary>
    /// Optional bool written as a varint 0 or 1. Assigning false marks it present, so false is sent
    /// instead of being omitted.
    /// </summary>
    private bool? _client_bundle;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"client_bundle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool client_bundle
    {
      get => _client_bundle ?? default(bool);
      set { _client_bundle = value;    OnPropertyChanged("client_bundle");    
 }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_bundleSpecified
    {
      get => _client_bundle != null;
      set { if (value == (_client_bundle == null)) _client_bundle = value? client_bundle : (bool?)null; }
    }
    private void Resetclient_bundle() => client_bundleSpecified = false;
    private bool ShouldSerializeclient_bundle() => client_bundleSpecified;

    /// <summary>
    /// Same rules as client_bundle on tag 3; an absent value reads as false.
    /// </summary>
    private bool? _firmware_bundle;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"firmware_bundle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool firmware_bundle
    {
      get => _firmware_bundle ?? default(bool);
      set { _firmware_bundle = value;    OnPropertyChanged("firmware_bundle");    
 }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool firmware_bundleSpecified
    {
      get => _firmware_bundle != null;
      set { if (value == (_firmware_bundle == null)) _firmware_bundle = value? firmware_bundle : (bool?)null; }
    }
    private void Resetfirmware_bundle() => firmware_bundleSpecified = false;
    private bool ShouldSerializefirmware_bundle() => firmware_bundleSpecified;

    /// <summary>
    /// Tag 4, with the same bool presence rules; an absent value reads as false.
    /// </summary>
    private bool? _wep_bundle;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"wep_bundle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool wep_bundle
    {
      get => _wep_bundle ?? default(bool);
      set { _wep_bundle = value;    OnPropertyChanged("wep_bundle");    
 }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool wep_bundleSpecified
    {
      get => _wep_bundle != null;
      set { if (value == (_wep_bundle == null)) _wep_bundle = value? wep_bundle : (bool?)null; }
    }
    private void Resetwep_bundle() => wep_bundleSpecified = false;
    private bool ShouldSerializewep_bundle() => wep_bundleSpecified;

    private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

  }

  /// <summary>
  /// Pending Io:
  /// {
  ///  SetAgentParameter...
  /// }
  /// This is now a oneof
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RsuRsp")]
  public class RsuRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Response selector, tag 1, mirroring RsuReq.type.
    /// </summary>
    private long? _type;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long type
    {
      get => _type ?? default(long);
      set { _type = value;    OnPropertyChanged("type");    
 }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool typeSpecified
    {
      get => _type != null;
      set { if (value == (_type == null)) _type = value? type : (long?)null; }
    }
    private void Resettype() => typeSpecified = false;
    private bool ShouldSerializetype() => typeSpecified;

    /// <summary>
    /// Null means no installer response is carried; it is written under tag 2 only when non-null.
    /// </summary>
    private RunInstallerRsp _run_installer_rsp;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"run_installer_rsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RunInstallerRsp run_installer_rsp
    {
      get => _run_installer_rsp;
      set { _run_installer_rsp = value;    OnPropertyChanged("run_installer_rsp");    
 }
    }

    private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RunInstallerRsp")]
  public class RunInstallerRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Unsigned varint, tag 1. A signed -1 written by a peer as a plain varint has the same bytes
    /// as ulong.MaxValue, which is what this reads back.
    /// </summary>
    private ulong? _exit_code;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"exit_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong exit_code
    {
      get => _exit_code ?? default(ulong);
      // Assigning 0 marks the exit code present, so a zero exit is sent rather than omitted.
      set { _exit_code = value;    OnPropertyChanged("exit_code");    
 }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool exit_codeSpecified
    {
      get => _exit_code != null;
      set { if (value == (_exit_code == null)) _exit_code = value? exit_code : (ulong?)null; }
    }
    private void Resetexit_code() => exit_codeSpecified = false;
    private bool ShouldSerializeexit_code() => exit_codeSpecified;

    private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShutdownReq")]
  public class ShutdownReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Optional string, tag 1. Absent reads as "", and setting process_typeSpecified true on an
    /// absent field sends "".
    /// </summary>
    private string _process_type;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"process_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string process_type
    {
      get => _process_type ?? "";
      set { _process_type = value;    OnPropertyChanged("process_type");    
 }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool process_typeSpecified
    {
      get => _process_type != null;
      set { if (value == (_process_type == null)) _process_type = value? process_type : (string)null; }
    }
    private void Resetprocess_type() => process_typeSpecified = false;
    private bool ShouldSerializeprocess_type() => process_typeSpecified;

    private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShutdownRsp")]
  public class ShutdownRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// No declared fields, so an instance serializes to zero bytes apart from any extension data it
    /// picked up while being read.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

  }

  /// <summary>
  /// This is now a oneof
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ConsoleMsg")]
  public class ConsoleMsg : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Unlike the other type selectors, this one is unsigned. Non-negative values have the same
    /// varint bytes either way, so peers agree on them.
    /// </summary>
    private ulong? _type;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong type
    {
      get => _type ?? default(ulong);
      set { _type = value;    OnPropertyChanged("type");    
 }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool typeSpecified
    {
      get => _type != null;
      set { if (value == (_type == null)) _type = value? type : (ulong?)null; }
    }
    private void Resettype() => typeSpecified = false;
    private bool ShouldSerializetype() => typeSpecified;

    /// <summary>
    /// Byte payload, tag 2, written as a length-delimited field. Null means absent, and the getter
    /// returns null with no default substituted.
    /// </summary>
    private byte[] _data;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] data
    {
      get => _data;
      // The array reference is stored as given, so later changes to the caller's array show up in
      // the message. An empty array counts as present and writes a zero-length field.
      set { _data = value;    OnPropertyChanged("data");    
 }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dataSpecified
    {
      // Presence is exactly whether an array is held: assign an array to send the field and clear
      // presence to drop it.
      get => _data != null;
      set { if (value == (_data == null)) _data = value? data : null; }
    }
    private void Resetdata() => dataSpecified = false;
    private bool ShouldSerializedata() => dataSpecified;

    /// <summary>
    /// Keeps unknown fields from a received console message so they are written back unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

  }

}
