/*
 * Defines the protobuf-net message contracts for starting and stopping a capture. StartCaptureReq
 * carries a CaptureSettings object. StartCaptureRsp, StopCaptureReq and StopCaptureRsp each carry
 * one optional uint capture_id as field 1. Scalar fields sit in nullable backing fields, so an
 * unset value (null) and an explicit zero stay distinct on the wire, and the Specified,
 * ShouldSerialize and Reset members read and clear that presence. Each class raises
 * PropertyChanged from its value setters and keeps unknown wire fields in a lazily created
 * extension object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.Rpc.Client.SvcTextTransact {
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"StartCaptureReq")]
  public partial class StartCaptureReq : global::ProtoBuf.IExtensible , INotifyPropertyChanged
  {
    /// <summary>
    /// The parameterless constructor leaves capture_settings null, so a new request serializes with
    /// no field 1 until settings are assigned.
    /// </summary>
    public StartCaptureReq() {}
    
    /// <summary>
    /// Null means the field is absent; field 1 is written as a length-delimited nested message only
    /// when this holds an object, and the getter hands back that same reference.
    /// </summary>
    private Pb.CmnSys.TextTransact.CaptureSettings _capture_settings;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"capture_settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.TextTransact.CaptureSettings capture_settings
    {
      get { return _capture_settings; }
      // Raises PropertyChanged on every assignment, including null or the same instance, since
      // there is no equality check.
      set { _capture_settings = value; OnPropertyChanged("capture_settings"); }
    }

    /// <summary>
    /// Holds fields read from the wire whose numbers this contract does not declare, so they
    /// survive a read-then-write round trip; stays null until protobuf-net asks for it with
    /// createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // Raises the event only when at least one handler is subscribed; with none the call does
      // nothing.
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"StartCaptureRsp")]
  public partial class StartCaptureRsp : global::ProtoBuf.IExtensible , INotifyPropertyChanged
  {
    public StartCaptureRsp() {}
    
    /// <summary>
    /// Null marks capture_id as unset; any stored number, including 0, marks it present and it is
    /// written. For example, capture_id = 300 goes out as tag byte 0x08 (field 1, varint) followed
    /// by 0xAC 0x02.
    /// </summary>
    private global::System.Nullable<uint> _capture_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"capture_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint capture_id
    {
      // Reading an unset id yields 0, so callers must check capture_idSpecified to tell an id that
      // was not sent from an explicit 0.
      get { return _capture_id ?? default(uint); }
      set { _capture_id = value; OnPropertyChanged("capture_id"); }
    }
  
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool capture_idSpecified
    {
      get => _capture_id != null;
      set
      {
        // useValue is true only when the request changes presence: true while unset, or false
        // while set; asking for the presence it already has does nothing.
        bool useValue = (value == (_capture_id == null));
        // Turning presence on stores the getter's result, which is 0 while unset, so the id
        // becomes an explicit 0; turning it off drops the value to null. Neither path raises
        // PropertyChanged.
        if (useValue) _capture_id = value ? this.capture_id : (uint?)null;
      }
    }
    /// <summary>
    /// Follows the ShouldSerialize naming pattern that protobuf-net recognizes: field 1 is written
    /// only while the id is present.
    /// </summary>
    private bool ShouldSerializecapture_id() => capture_idSpecified;
    /// <summary>
    /// Clears presence back to null through the Specified setter, so no PropertyChanged is raised.
    /// </summary>
    private void Resetcapture_id() => capture_idSpecified = false;
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"StopCaptureReq")]
  public partial class StopCaptureReq : global::ProtoBuf.IExtensible , INotifyPropertyChanged
  {
    public StopCaptureReq() {}
    
    /// <summary>
    /// Same presence rule as StartCaptureRsp: null means no id is sent, while 0 set explicitly is
    /// sent as tag 0x08 followed by 0x00.
    /// </summary>
    private global::System.Nullable<uint> _capture_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"capture_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint capture_id
    {
      get { return _capture_id ?? default(uint); }
      set { _capture_id = value; OnPropertyChanged("capture_id"); }
    }
  
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool capture_idSpecified
    {
      get => _capture_id != null;
      set
      {
        bool useValue = (value == (_capture_id == null));
        if (useValue) _capture_id = value ? this.capture_id : (uint?)null;
      }
    }
    private bool ShouldSerializecapture_id() => capture_idSpecified;
    private void Resetcapture_id() => capture_idSpecified = false;
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"StopCaptureRsp")]
  public partial class StopCaptureRsp : global::ProtoBuf.IExtensible , INotifyPropertyChanged
  {
    public StopCaptureRsp() {}
    
    /// <summary>
    /// Field 1 again; the encoding and presence rules match the request, so a round-tripped id
    /// keeps both its value and whether it was set.
    /// </summary>
    private global::System.Nullable<uint> _capture_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"capture_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint capture_id
    {
      get { return _capture_id ?? default(uint); }
      set { _capture_id = value; OnPropertyChanged("capture_id"); }
    }
  
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool capture_idSpecified
    {
      get => _capture_id != null;
      set
      {
        bool useValue = (value == (_capture_id == null));
        if (useValue) _capture_id = value ? this.capture_id : (uint?)null;
      }
    }
    private bool ShouldSerializecapture_id() => capture_idSpecified;
    private void Resetcapture_id() => capture_idSpecified = false;
    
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
