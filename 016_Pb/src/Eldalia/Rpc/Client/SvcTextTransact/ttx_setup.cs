/*
 * Declares protobuf-net message contracts for a setup exchange and for code-page conversion.
 * InitiateTtxSetupReq and InitiateTtxSetupRsp carry a text source id, an optional endpoint, a
 * connection flag and a returned device_id. FinishTtxSetupReq carries a disconnect flag and has an
 * empty reply. GetAvailableCodePagesRsp returns a list of CodePage entries with a string alias,
 * and both Convert requests also carry a string alias. Optional scalars and strings sit in
 * nullable backing fields that the Specified property and ShouldSerialize method test, so only set
 * fields are written.
 */
using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Xml.Serialization;
using global::System.Linq;
using global::ProtoBuf;
using global::Pb.Net;
namespace Pb.Rpc.Client.SvcTextTransact
{
    
  /// <summary>
  /// Field numbers 1 to 3 and their types form the wire contract with the peer. Renaming a property
  /// is harmless, but changing a number or a type breaks decoding of existing messages.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InitiateTtxSetupReq")]
  public class InitiateTtxSetupReq : global::ProtoBuf.IExtensible
    , INotifyPropertyChanged  {
    
    /// <summary>
    /// Null means absent. An empty array is non-null, so it is present and is written as a
    /// zero-length field 1.
    /// </summary>
    private byte[] _text_source_id;
    /// <summary>
    /// A field describing the standard identifier(SID) for the text source (server) to initiate connection with
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"text_source_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] text_source_id
    {
      get => _text_source_id;
      set { _text_source_id = value; OnPropertyChanged("text_source_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool text_source_idSpecified
    {
      get => _text_source_id != null;
      // Setting true while the array is null assigns back the null getter result, so the id stays
      // absent and the flag stays false. Only assigning a real array makes it present. Setting
      // false clears it without raising PropertyChanged.
      set { if (value == (_text_source_id == null)) _text_source_id = value ? this.text_source_id : (byte[])null; }
    }
    private bool ShouldSerializetext_source_id() => text_source_idSpecified;
    private void Resettext_source_id() => text_source_idSpecified = false;
    
    /// <summary>
    /// This field has no Specified pair. protobuf-net skips a null reference member, so leaving
    /// endpoint null omits field 2, and a non-null instance is written as a nested message. The
    /// DefaultValue attribute names null as the default for ComponentModel tools.
    /// </summary>
    private Pb.Net.EndpointStr _endpoint;
    /// <summary>
    /// Some endpoint information (if connected via XNS host)
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"endpoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public Pb.Net.EndpointStr endpoint
    {
      get => _endpoint;
      set { _endpoint = value; OnPropertyChanged("endpoint"); }
    }
    
    /// <summary>
    /// The flag has three states: null (not sent), false and true. The getter maps null to false,
    /// so read is_server_connectionSpecified to tell "not sent" from an explicit false.
    /// </summary>
    private bool? _is_server_connection;
    /// <summary>
    /// Optional arg to be used in XNS scenarios. Specifies whether device was connected to CEBP(TSRV) path.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"is_server_connection")]
    public bool is_server_connection
    {
      get => _is_server_connection ?? default(bool);
      set { _is_server_connection = value; OnPropertyChanged("is_server_connection"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_server_connectionSpecified
    {
      get => _is_server_connection != null;
      // Setting true on an unset flag stores false through the getter default, so an explicit
      // false is then written. Setting false drops it back to null.
      set { if (value == (_is_server_connection == null)) _is_server_connection = value ? this.is_server_connection : (bool?)null; }
    }
    private bool ShouldSerializeis_server_connection() => is_server_connectionSpecified;
    private void Resetis_server_connection() => is_server_connectionSpecified = false;
    /// <summary>
    /// PropertyChanged is raised on every assignment, including one that stores the same value
    /// again.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }   
    }
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"InitiateTtxSetupRsp")]
  public class InitiateTtxSetupRsp : global::ProtoBuf.IExtensible
    , INotifyPropertyChanged  {
    
    /// <summary>
    /// The reply declares its own field 1. Nothing in this class ties its value to the id sent in
    /// the request, so a caller compares the two if it needs to know whether the id changed.
    /// </summary>
    private byte[] _text_source_id;
    /// <summary>
    /// The text source (server) established connection using the specified device_id string a unique identifier during the current session.
    /// It may also just be the same as the initiate request.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"text_source_id")]
    public byte[] text_source_id
    {
      get => _text_source_id;
      set { _text_source_id = value; OnPropertyChanged("text_source_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool text_source_idSpecified
    {
      get => _text_source_id != null;
      set { if (value == (_text_source_id == null)) _text_source_id = value ? this.text_source_id : (byte[])null; }
    }
    private bool ShouldSerializetext_source_id() => text_source_idSpecified;
    /// <summary>
    /// Reset goes through the Specified setter, so it clears the field without raising
    /// PropertyChanged.
    /// </summary>
    private void Resettext_source_id() => text_source_idSpecified = false;
    
    private string _device_id;
    /// <summary>
    /// A unique identifier as part of this current session. If it was not previously registered the CMI
    /// will create a new device_id path with its own assigned unique identifier.  
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"device_id")]
    public string device_id
    {
      // The getter returns "" when the id is absent, so a missing device_id and an empty one read
      // the same; device_idSpecified tells them apart.
      get => _device_id ?? "";
      set { _device_id = value; OnPropertyChanged("device_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool device_idSpecified
    {
      get => _device_id != null;
      // Setting true on an absent id stores "", so an empty string is then written as field 2.
      // Setting false returns it to null.
      set { if (value == (_device_id == null)) _device_id = value ? this.device_id : (string)null; }
    }
    private bool ShouldSerializedevice_id() => device_idSpecified;
    private void Resetdevice_id() => device_idSpecified = false;
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }   
    }
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"FinishTtxSetupReq")]
  public class FinishTtxSetupReq : global::ProtoBuf.IExtensible, INotifyPropertyChanged  {
    
    /// <summary>
    /// Unset reads as false. A request built without touching disconnect encodes as an empty
    /// message, while assigning false writes field 1 with varint value 0.
    /// </summary>
    private bool? _disconnect;
    /// <summary>
    /// Disconnect any transmitter/receiver states
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"disconnect")]
    public bool disconnect
    {
      get => _disconnect ?? default(bool);
      set { _disconnect = value; OnPropertyChanged("disconnect"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool disconnectSpecified
    {
      get => _disconnect != null;
      // The same tri-state rules as is_server_connectionSpecified apply: true on an unset flag
      // stores false, and false clears it.
      set { if (value == (_disconnect == null)) _disconnect = value ? this.disconnect : (bool?)null; }
    }
    private bool ShouldSerializedisconnect() => disconnectSpecified;
    private void Resetdisconnect() => disconnectSpecified = false;
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }   
    }
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }
  
  /// <summary>
  /// The reply has no fields; it holds only unknown fields a peer may add.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"FinishTtxSetupRsp")]
  public class FinishTtxSetupRsp : global::ProtoBuf.IExtensible, INotifyPropertyChanged  {
    
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }   
    }
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }
  
  /// <summary>
  /// The request has no fields, so it serializes to zero bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GetAvailableCodePagesReq")]
  public class GetAvailableCodePagesReq : global::ProtoBuf.IExtensible
    , INotifyPropertyChanged  {
    
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }   
    }
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }
  
  /// <summary>
  /// One list entry of GetAvailableCodePagesRsp, pairing an alias with a display name. Both are
  /// optional strings that read as "" when absent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CodePage")]
  public class CodePage : global::ProtoBuf.IExtensible
    , INotifyPropertyChanged  {
    
    private string _alias;
    /// <summary>
    /// The short name of the code page. First returned value will be the default to use if converting only the TDD datagram/tty data. Note that these are not
    /// all Windows code pages, but simply encode/decoders that are allowed for Text Source/Client usage.
    /// The allowable values are not guaranteed to change over time and should be called during and initialization.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"alias")]
    public string alias
    {
      get => _alias ?? "";
      set { _alias = value; OnPropertyChanged("alias"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool aliasSpecified
    {
      get => _alias != null;
      // Setting true on an absent alias stores "", which is then written as an empty field 1.
      // Setting false clears it to null without raising PropertyChanged.
      set { if (value == (_alias == null)) _alias = value ? this.alias : (string)null; }
    }
    private bool ShouldSerializealias() => aliasSpecified;
    private void Resetalias() => aliasSpecified = false;
    
    /// <summary>
    /// The class does not check that friendly_name corresponds to alias; the two are set and sent
    /// independently.
    /// </summary>
    private string _friendly_name;
    /// <summary>
    /// A user-friendly name that maps to alias
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"friendly_name")]
    public string friendly_name
    {
      get => _friendly_name ?? "";
      set { _friendly_name = value; OnPropertyChanged("friendly_name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool friendly_nameSpecified
    {
      get => _friendly_name != null;
      set { if (value == (_friendly_name == null)) _friendly_name = value ? this.friendly_name : (string)null; }
    }
    private bool ShouldSerializefriendly_name() => friendly_nameSpecified;
    private void Resetfriendly_name() => friendly_nameSpecified = false;
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }   
    }
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GetAvailableCodePagesRsp")]
  public class GetAvailableCodePagesRsp : global::ProtoBuf.IExtensible
    , INotifyPropertyChanged  {
    
    /// <summary>
    /// The list is created once and the field is readonly, so deserialization appends entries into
    /// this same instance and callers add or remove through it. Changing the list raises no
    /// PropertyChanged. There is no Specified or ShouldSerialize pair: an empty list writes
    /// nothing, and entries keep their wire order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CodePage> _codePages = new global::System.Collections.Generic.List<CodePage>();
    /// <summary>
    /// The list of code pages and/or encode/decoders are allowed on this platform. The first returned value will be the default to use
    /// if converting only the TDD datagram/tty data. Note that these are not
    /// all Windows code pages, but simply encode/decoders that are allowed for Text Source/Client usage.
    /// The allowable values are not guaranteed to change over time and should be called during and initialization.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"codePages", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<CodePage> codePages => _codePages;
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }   
    }
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ConvertFromCodePageReq")]
  public class ConvertFromCodePageReq : global::ProtoBuf.IExtensible
    , INotifyPropertyChanged  {
    
    /// <summary>
    /// The alias is optional. Unset and empty both read as "" locally, but only a set alias is
    /// written, so leaving it unset sends no field 1.
    /// </summary>
    private string _code_page_alias;
    /// <summary>
    /// Multiple code pages will be returned from GetAvailableCodePages. Any of the non-TDD data being sent should
    /// be encoded in the code page alias specified using this method to "normalize" the data stream to optimize 
    /// transmit bandwidth requirements.
    /// If undefined will default to the first in the returned list as the default.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"code_page_alias")]
    public string code_page_alias
    {
      get => _code_page_alias ?? "";
      set { _code_page_alias = value; OnPropertyChanged("code_page_alias"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool code_page_aliasSpecified
    {
      get => _code_page_alias != null;
      set { if (value == (_code_page_alias == null)) _code_page_alias = value ? this.code_page_alias : (string)null; }
    }
    private bool ShouldSerializecode_page_alias() => code_page_aliasSpecified;
    private void Resetcode_page_alias() => code_page_aliasSpecified = false;
    
    /// <summary>
    /// The data is typed as string, so protobuf-net writes it as UTF-8 text rather than as raw
    /// bytes.
    /// </summary>
    private string _code_page_data;
    /// <summary>
    /// The encoded data to convert to Unicode.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"code_page_data")]
    public string code_page_data
    {
      get => _code_page_data ?? "";
      set { _code_page_data = value; OnPropertyChanged("code_page_data"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool code_page_dataSpecified
    {
      get => _code_page_data != null;
      set { if (value == (_code_page_data == null)) _code_page_data = value ? this.code_page_data : (string)null; }
    }
    private bool ShouldSerializecode_page_data() => code_page_dataSpecified;
    private void Resetcode_page_data() => code_page_dataSpecified = false;
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }   
    }
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ConvertFromCodePageRsp")]
  public class ConvertFromCodePageRsp : global::ProtoBuf.IExtensible
    , INotifyPropertyChanged  {
    
    /// <summary>
    /// This field uses number 2, and no field 1 is declared. The number must match the peer's
    /// definition, so changing it to 1 would break decoding.
    /// </summary>
    private string _data;
    /// <summary>
    /// The returned data encoded as Unicode/UTF-8
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"data")]
    public string data
    {
      get => _data ?? "";
      set { _data = value; OnPropertyChanged("data"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dataSpecified
    {
      get => _data != null;
      // Setting dataSpecified true on absent data stores "" and sends an empty field 2. Setting it
      // false clears the data to null.
      set { if (value == (_data == null)) _data = value ? this.data : (string)null; }
    }
    private bool ShouldSerializedata() => dataSpecified;
    private void Resetdata() => dataSpecified = false;
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }   
    }
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ConvertToCodePageReq")]
  public class ConvertToCodePageReq : global::ProtoBuf.IExtensible
    , INotifyPropertyChanged  {
    
    /// <summary>
    /// The alias follows the same optional handling as in ConvertFromCodePageReq: unset sends no
    /// field 1 and reads as "".
    /// </summary>
    private string _code_page_alias;
    /// <summary>
    /// Multiple code pages will be returned from GetAvailableCodePages. Any Unicode data being displayed should
    /// be encoded in the code page alias specified using this method to "normalize" the data stream to optimize 
    /// transmit bandwidth requirements.
    /// If undefined will default to the first in the list as the default (which should be ASCII).
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"code_page_alias")]
    public string code_page_alias
    {
      get => _code_page_alias ?? "";
      set { _code_page_alias = value; OnPropertyChanged("code_page_alias"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool code_page_aliasSpecified
    {
      get => _code_page_alias != null;
      set { if (value == (_code_page_alias == null)) _code_page_alias = value ? this.code_page_alias : (string)null; }
    }
    private bool ShouldSerializecode_page_alias() => code_page_aliasSpecified;
    private void Resetcode_page_alias() => code_page_aliasSpecified = false;
    
    /// <summary>
    /// Field 2 holds the text to encode, and field 1 holds the alias. Each is written on its own
    /// Specified state, so either can be sent without the other.
    /// </summary>
    private string _data;
    /// <summary>
    /// The unencoded Unicode/UTF-8 data 
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"data")]
    public string data
    {
      get => _data ?? "";
      set { _data = value; OnPropertyChanged("data"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dataSpecified
    {
      get => _data != null;
      set { if (value == (_data == null)) _data = value ? this.data : (string)null; }
    }
    private bool ShouldSerializedata() => dataSpecified;
    private void Resetdata() => dataSpecified = false;
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }   
    }
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ConvertToCodePageRsp")]
  public class ConvertToCodePageRsp : global::ProtoBuf.IExtensible
    , INotifyPropertyChanged  {
    
    /// <summary>
    /// This reply puts its data in field 1, while ConvertFromCodePageRsp uses field 2. Each class's
    /// numbers are matched only against its own message definition.
    /// </summary>
    private string _code_page_data;
    /// <summary>
    /// The data to send encoded in the specified code page
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"code_page_data")]
    public string code_page_data
    {
      get => _code_page_data ?? "";
      set { _code_page_data = value; OnPropertyChanged("code_page_data"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool code_page_dataSpecified
    {
      get => _code_page_data != null;
      // As with the other string flags, true on an absent value stores "" and false clears it,
      // with no PropertyChanged raised.
      set { if (value == (_code_page_data == null)) _code_page_data = value ? this.code_page_data : (string)null; }
    }
    private bool ShouldSerializecode_page_data() => code_page_dataSpecified;
    private void Resetcode_page_data() => code_page_dataSpecified = false;
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }   
    }
    /// <summary>
    /// Unknown fields from the wire are kept in extensionObject, created only when createIfMissing
    /// is true, so they survive a read and re-write of this reply.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }
}
