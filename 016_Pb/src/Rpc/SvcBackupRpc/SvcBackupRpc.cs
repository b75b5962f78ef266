/*
 * Describes the backup service's protobuf-net messages. BackupRequest carries a delete_oldest
 * flag, a list of device names and start and end times; AbortBackupRequest and ResetCursorRequest
 * are the other inputs. BackupResponse, AbortBackupResponse and ResetCursorResponse each return an
 * int error code, and BackupResponse also returns a Gid. Optional scalars and the string live in
 * nullable backing fields, so an unset field stays off the wire while an explicit 0, false or
 * empty string is still written; the matching Specified, ShouldSerialize and Reset members read
 * and clear that presence. The devices list is read-only and filled in place, and value setters
 * raise PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.Rpc.SvcBackupRpc {
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"BackupRequest")]
  public partial class BackupRequest : global::ProtoBuf.IExtensible , INotifyPropertyChanged
  {
    public BackupRequest() {}
    
    /// <summary>
    /// Null means the flag was never set. Setting delete_oldest = false still stores a value, so it
    /// is written as tag 0x08 followed by 0x00, while an unset flag writes nothing.
    /// </summary>
    private global::System.Nullable<bool> _delete_oldest;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"delete_oldest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool delete_oldest
    {
      // Unset reads as false, the same as an explicit false; delete_oldestSpecified tells them
      // apart.
      get { return _delete_oldest ?? default(bool); }
      set { _delete_oldest = value; OnPropertyChanged("delete_oldest"); }
    }
  
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool delete_oldestSpecified
    {
      get => _delete_oldest != null;
      set
      {
        // Changes state only when the requested presence differs from the current one.
        bool useValue = (value == (_delete_oldest == null));
        // Marking present while unset stores false, the getter's default; marking absent nulls the
        // field. No PropertyChanged is raised here.
        if (useValue) _delete_oldest = value ? this.delete_oldest : (bool?)null;
      }
    }
    private bool ShouldSerializedelete_oldest() => delete_oldestSpecified;
    private void Resetdelete_oldest() => delete_oldestSpecified = false;


    /// <summary>
    /// Readonly and created with the object, so devices is never null and cannot be replaced;
    /// callers and protobuf-net add to it in place. An empty list writes nothing for field 2, and
    /// each entry is its own tag 0x12 record, so ["a","b"] becomes 12 01 61 12 01 62. Adding or
    /// removing items raises no PropertyChanged.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _devices = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"devices", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> devices
    {
      get { return _devices; }
    }

    /// <summary>
    /// start_time is a signed 64-bit varint without zigzag encoding: a positive value such as 1000
    /// takes two bytes (E8 07) after tag 0x18, while any negative value takes ten.
    /// </summary>
    private global::System.Nullable<long> _start_time;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long start_time
    {
      // Unset reads as 0; use start_timeSpecified to distinguish it from an explicit 0.
      get { return _start_time ?? default(long); }
      set { _start_time = value; OnPropertyChanged("start_time"); }
    }
  
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool start_timeSpecified
    {
      get => _start_time != null;
      set
      {
        bool useValue = (value == (_start_time == null));
        // Turning presence on while unset stores 0; turning it off nulls the field.
        if (useValue) _start_time = value ? this.start_time : (long?)null;
      }
    }
    private bool ShouldSerializestart_time() => start_timeSpecified;
    private void Resetstart_time() => start_timeSpecified = false;


    /// <summary>
    /// Field 4, encoded like start_time but after tag 0x20; no ordering between the two times is
    /// enforced in this class.
    /// </summary>
    private global::System.Nullable<long> _end_time;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long end_time
    {
      get { return _end_time ?? default(long); }
      set { _end_time = value; OnPropertyChanged("end_time"); }
    }
  
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool end_timeSpecified
    {
      get => _end_time != null;
      set
      {
        bool useValue = (value == (_end_time == null));
        if (useValue) _end_time = value ? this.end_time : (long?)null;
      }
    }
    /// <summary>
    /// Written only after end_time has been assigned or marked present.
    /// </summary>
    private bool ShouldSerializeend_time() => end_timeSpecified;
    private void Resetend_time() => end_timeSpecified = false;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"AbortBackupRequest")]
  public partial class AbortBackupRequest : global::ProtoBuf.IExtensible , INotifyPropertyChanged
  {
    public AbortBackupRequest() {}
    
    /// <summary>
    /// A nested message held by reference; null means no Gid is sent for field 1, and the getter
    /// returns null rather than an empty instance.
    /// </summary>
    private Pb.CmnSys.Gid _backup_gid;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"backup_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Gid backup_gid
    {
      get { return _backup_gid; }
      // Raises PropertyChanged on every assignment; changes made inside the Gid object itself
      // raise nothing here.
      set { _backup_gid = value; OnPropertyChanged("backup_gid"); }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ResetCursorRequest")]
  public partial class ResetCursorRequest : global::ProtoBuf.IExtensible , INotifyPropertyChanged
  {
    public ResetCursorRequest() {}
    
    /// <summary>
    /// Field 1 in this message, not field 3 as in BackupRequest, because field numbers are per
    /// message; here tag 0x08 carries start_time.
    /// </summary>
    private global::System.Nullable<long> _start_time;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long start_time
    {
      get { return _start_time ?? default(long); }
      set { _start_time = value; OnPropertyChanged("start_time"); }
    }
  
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool start_timeSpecified
    {
      get => _start_time != null;
      set
      {
        bool useValue = (value == (_start_time == null));
        if (useValue) _start_time = value ? this.start_time : (long?)null;
      }
    }
    private bool ShouldSerializestart_time() => start_timeSpecified;
    private void Resetstart_time() => start_timeSpecified = false;

    private string _requestor_user_name;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"requestor_user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string requestor_user_name
    {
      // Unset reads as an empty string, never null; requestor_user_nameSpecified separates an
      // unset name from an explicitly empty one.
      get { return _requestor_user_name ?? ""; }
      // Assigning null clears presence as well as the value, since presence is just the field
      // being non-null.
      set { _requestor_user_name = value; OnPropertyChanged("requestor_user_name"); }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool requestor_user_nameSpecified
    {
      get => _requestor_user_name != null;
      set
      {
        bool useValue = (value == (_requestor_user_name == null));
        // Marking present while unset stores the getter's empty string, so an empty field 2 (tag
        // 0x12, length 0) is then written.
        if (useValue) _requestor_user_name = value ? this.requestor_user_name : (string)null;
      }
    }
    private bool ShouldSerializerequestor_user_name() => requestor_user_nameSpecified;
    private void Resetrequestor_user_name() => requestor_user_nameSpecified = false;
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"BackupResponse")]
  public partial class BackupResponse : global::ProtoBuf.IExtensible , INotifyPropertyChanged
  {
    public BackupResponse() {}
    
    /// <summary>
    /// Signed int written as a plain varint: 0 takes one byte after tag 0x08, and a negative code
    /// such as -1 is sign-extended to ten bytes.
    /// </summary>
    private global::System.Nullable<int> _error;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int error
    {
      // Unset reads as 0; check errorSpecified before treating 0 as a code the sender returned.
      get { return _error ?? default(int); }
      set { _error = value; OnPropertyChanged("error"); }
    }
  
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool errorSpecified
    {
      get => _error != null;
      set
      {
        bool useValue = (value == (_error == null));
        if (useValue) _error = value ? this.error : (int?)null;
      }
    }
    private bool ShouldSerializeerror() => errorSpecified;
    private void Reseterror() => errorSpecified = false;


    /// <summary>
    /// Field 2 of the response; null when the received message included no Gid.
    /// </summary>
    private Pb.CmnSys.Gid _backup_gid;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"backup_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Gid backup_gid
    {
      get { return _backup_gid; }
      set { _backup_gid = value; OnPropertyChanged("backup_gid"); }
    }

    /// <summary>
    /// Keeps wire fields whose numbers this contract does not declare, so they are written again
    /// when the response is re-serialized.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"AbortBackupResponse")]
  public partial class AbortBackupResponse : global::ProtoBuf.IExtensible , INotifyPropertyChanged
  {
    public AbortBackupResponse() {}
    
    /// <summary>
    /// Same error encoding as BackupResponse: field 1, plain varint, and an unset field reads as 0.
    /// </summary>
    private global::System.Nullable<int> _error;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int error
    {
      get { return _error ?? default(int); }
      set { _error = value; OnPropertyChanged("error"); }
    }
  
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool errorSpecified
    {
      get => _error != null;
      set
      {
        bool useValue = (value == (_error == null));
        if (useValue) _error = value ? this.error : (int?)null;
      }
    }
    private bool ShouldSerializeerror() => errorSpecified;
    private void Reseterror() => errorSpecified = false;
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ResetCursorResponse")]
  public partial class ResetCursorResponse : global::ProtoBuf.IExtensible , INotifyPropertyChanged
  {
    public ResetCursorResponse() {}
    
    /// <summary>
    /// Same error field as the other responses; errorSpecified is false when the message carried no
    /// code.
    /// </summary>
    private global::System.Nullable<int> _error;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int error
    {
      get { return _error ?? default(int); }
      set { _error = value; OnPropertyChanged("error"); }
    }
  
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool errorSpecified
    {
      get => _error != null;
      set
      {
        bool useValue = (value == (_error == null));
        if (useValue) _error = value ? this.error : (int?)null;
      }
    }
    private bool ShouldSerializeerror() => errorSpecified;
    private void Reseterror() => errorSpecified = false;
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
  }
}
