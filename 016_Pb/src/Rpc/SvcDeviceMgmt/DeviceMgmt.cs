using global::System;
using Pb.Rpc.SvcDeviceMgmt;
using global::System.ComponentModel;
using global::System.Xml.Serialization;
using global::ProtoBuf;
using global::System.Collections;
using global::System.Collections.Generic;
using Pb.CmnSys;
using Pb.CmnSys.DeviceCmds;
namespace Pb.Rpc.SvcDeviceMgmt
{

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChangeEndpointReq")]
  public partial class ChangeEndpointReq : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Carries a device id (tag 1) and an application endpoint string (tag 2), both optional. DmReq
    /// holds it as changeEndpointReq. A freshly constructed instance has neither field set, so
    /// serializing it writes no fields.
    /// </summary>
    public ChangeEndpointReq() {}
    
    /// <summary>
    /// Null means unset. The getter turns null into "", so reading deviceId cannot tell an unset id
    /// from an explicitly empty one; check deviceIdSpecified for that.
    /// </summary>
    private string _deviceId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"deviceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string deviceId
    {
      get { return _deviceId ?? ""; }
      // Assigning null here puts the field back to unset, just as ResetdeviceId does, but unlike
      // Reset it still raises PropertyChanged.
      set { _deviceId = value; OnPropertyChanged("deviceId"); }
    }

    /// <summary>
    /// Same null-means-unset rule as _deviceId: appEndpoint reads "" when unset, and
    /// appEndpointSpecified tells the two cases apart.
    /// </summary>
    private string _appEndpoint;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"appEndpoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string appEndpoint
    {
      get { return _appEndpoint ?? ""; }
      set { _appEndpoint = value; OnPropertyChanged("appEndpoint"); }
    }

    /// <summary>
    /// Every property setter in this class calls OnPropertyChanged with its own name as a string
    /// literal. The event fires even when the new value equals the old one.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Runs handlers synchronously on the caller's thread. The *Specified setters and Reset*
    /// methods write backing fields directly, so they never raise this event.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this,new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// protobuf-net keeps fields it does not recognise here while deserializing, so they can be
    /// written back out. Extensible.GetExtensionObject creates the store lazily, and only when
    /// createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #region Optional .NET field bindings
    /// <summary>
    /// Hidden from XML serialization and property grids. Protobuf-net still reads it to decide
    /// whether tag 1 is written.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool deviceIdSpecified
    {
      get { return _deviceId != null; }
      // Changes the field only when the requested state differs from the current one. Setting true
      // on an unset field stores deviceId, which is "", so an empty string is then sent. Setting
      // false on "abc" stores null. Setting true on "abc" leaves it unchanged.
      set { if (value == (_deviceId == null)) _deviceId = value ? deviceId : (string)null; }
    }
    private bool ShouldSerializedeviceId() { return deviceIdSpecified; }
    private void ResetdeviceId() { deviceIdSpecified = false; }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool appEndpointSpecified
    {
      get { return _appEndpoint != null; }
      // Same toggle as deviceIdSpecified. Turning it on for an unset endpoint stores and sends "".
      set { if (value == (_appEndpoint == null)) _appEndpoint = value ? appEndpoint : (string)null; }
    }
    private bool ShouldSerializeappEndpoint() { return appEndpointSpecified; }
    private void ResetappEndpoint() { appEndpointSpecified = false; }

    #endregion
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ModifyFailoverReq")]
  public partial class ModifyFailoverReq : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Optional device id (tag 1) plus two unsigned settings, failoverLevel (tag 2) and priority
    /// (tag 3), both varint encoded. DmReq holds it as modifyFailoverReq.
    /// </summary>
    public ModifyFailoverReq() {}
    
    private string _deviceId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"deviceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string deviceId
    {
      get { return _deviceId ?? ""; }
      set { _deviceId = value; OnPropertyChanged("deviceId"); }
    }

    /// <summary>
    /// Null means unset, so an unset level reads as 0. Use failoverLevelSpecified to tell it apart
    /// from an explicit 0.
    /// </summary>
    private uint? _failoverLevel;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"failoverLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint failoverLevel
    {
      get { return _failoverLevel ?? default(uint); }
      // Assigning 0 marks the field as set, so 0 is then written to the wire, whereas leaving it
      // unset writes nothing.
      set { _failoverLevel = value; OnPropertyChanged("failoverLevel"); }
    }

    /// <summary>
    /// Like failoverLevel: reads 0 when unset, and prioritySpecified tells an unset priority from
    /// an explicit 0.
    /// </summary>
    private uint? _priority;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"priority", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint priority
    {
      get { return _priority ?? default(uint); }
      set { _priority = value; OnPropertyChanged("priority"); }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this,new PropertyChangedEventArgs(propertyName));
        }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #region Optional .NET field bindings
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool deviceIdSpecified
    {
      get { return _deviceId != null; }
      set { if (value == (_deviceId == null)) _deviceId = value ? deviceId : (string)null; }
    }
    private bool ShouldSerializedeviceId() { return deviceIdSpecified; }
    private void ResetdeviceId() { deviceIdSpecified = false; }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool failoverLevelSpecified
    {
      get { return _failoverLevel != null; }
      // Turning it on for an unset field stores failoverLevel, which is 0, so an explicit zero is
      // sent. Turning it off drops any value back to null.
      set { if (value == (_failoverLevel == null)) _failoverLevel = value ? failoverLevel : (uint?)null; }
    }
    private bool ShouldSerializefailoverLevel() { return failoverLevelSpecified; }
    private void ResetfailoverLevel() { failoverLevelSpecified = false; }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool prioritySpecified
    {
      get { return _priority != null; }
      // Same toggle for priority. Enabling it on an unset field stores and sends 0.
      set { if (value == (_priority == null)) _priority = value ? priority : (uint?)null; }
    }
    private bool ShouldSerializepriority() { return prioritySpecified; }
    private void Resetpriority() { prioritySpecified = false; }

    #endregion
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ModifyNetworkTypeReq")]
  public partial class ModifyNetworkTypeReq : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Optional device id (tag 1) plus a reliableTransport flag (tag 2). DmReq holds it as
    /// modifyNetworkTypeReq.
    /// </summary>
    public ModifyNetworkTypeReq() {}
    
    private string _deviceId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"deviceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string deviceId
    {
      get { return _deviceId ?? ""; }
      set { _deviceId = value; OnPropertyChanged("deviceId"); }
    }

    /// <summary>
    /// Null means unset, and then reliableTransport reads false. Assigning false explicitly makes
    /// the field specified and writes it; leaving it unset writes nothing.
    /// </summary>
    private bool? _reliableTransport;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reliableTransport", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool reliableTransport
    {
      get { return _reliableTransport ?? default(bool); }
      set { _reliableTransport = value; OnPropertyChanged("reliableTransport"); }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this,new PropertyChangedEventArgs(propertyName));
        }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #region Optional .NET field bindings
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool deviceIdSpecified
    {
      get { return _deviceId != null; }
      set { if (value == (_deviceId == null)) _deviceId = value ? deviceId : (string)null; }
    }
    private bool ShouldSerializedeviceId() { return deviceIdSpecified; }
    private void ResetdeviceId() { deviceIdSpecified = false; }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool reliableTransportSpecified
    {
      get { return _reliableTransport != null; }
      // Enabling it on an unset flag stores false, so an explicit false goes on the wire.
      set { if (value == (_reliableTransport == null)) _reliableTransport = value ? reliableTransport : (bool?)null; }
    }
    private bool ShouldSerializereliableTransport() { return reliableTransportSpecified; }
    private void ResetreliableTransport() { reliableTransportSpecified = false; }

    #endregion
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ModifyAdvancedConnectionSettingsReq")]
  public partial class ModifyAdvancedConnectionSettingsReq : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Optional device id (tag 1) plus the force_use_media_1 flag (tag 2). DmReq holds it as
    /// modifyAdvancedConnectionSettingsReq.
    /// </summary>
    public ModifyAdvancedConnectionSettingsReq() {}
    
    private string _deviceId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"deviceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string deviceId
    {
      get { return _deviceId ?? ""; }
      set { _deviceId = value; OnPropertyChanged("deviceId"); }
    }

    /// <summary>
    /// Unset reads as false. force_use_media_1Specified separates "not sent" from an explicit
    /// false.
    /// </summary>
    private bool? _force_use_media_1;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"force_use_media_1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool force_use_media_1
    {
      get { return _force_use_media_1 ?? default(bool); }
      set { _force_use_media_1 = value; OnPropertyChanged("force_use_media_1"); }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this,new PropertyChangedEventArgs(propertyName));
        }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #region Optional .NET field bindings
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool deviceIdSpecified
    {
      get { return _deviceId != null; }
      set { if (value == (_deviceId == null)) _deviceId = value ? deviceId : (string)null; }
    }
    private bool ShouldSerializedeviceId() { return deviceIdSpecified; }
    private void ResetdeviceId() { deviceIdSpecified = false; }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool force_use_media_1Specified
    {
      get { return _force_use_media_1 != null; }
      // Same toggle as the other *Specified setters. Enabling it on an unset flag stores and sends
      // false.
      set { if (value == (_force_use_media_1 == null)) _force_use_media_1 = value ? force_use_media_1 : (bool?)null; }
    }
    private bool ShouldSerializeforce_use_media_1() { return force_use_media_1Specified; }
    private void Resetforce_use_media_1() { force_use_media_1Specified = false; }

    #endregion
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CancelReq")]
  public partial class CancelReq : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Carries only the id (tag 1) of the request to cancel. DmReq holds it as cancelReq.
    /// </summary>
    public CancelReq() {}
    
    /// <summary>
    /// Null means unset, so requestId then reads 0. Check requestIdSpecified before treating 0 as a
    /// real id.
    /// </summary>
    private uint? _requestId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"requestId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint requestId
    {
      get { return _requestId ?? default(uint); }
      set { _requestId = value; OnPropertyChanged("requestId"); }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this,new PropertyChangedEventArgs(propertyName));
        }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #region Optional .NET field bindings
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool requestIdSpecified
    {
      get { return _requestId != null; }
      // Enabling it on an unset id stores 0, so a cancel for id 0 is sent.
      set { if (value == (_requestId == null)) _requestId = value ? requestId : (uint?)null; }
    }
    private bool ShouldSerializerequestId() { return requestIdSpecified; }
    private void ResetrequestId() { requestIdSpecified = false; }

    #endregion
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DmReq")]
  public partial class DmReq : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Envelope for device management calls. reqType sits in tag 1, and each sub-request has its
    /// own tag, from 2 to 13, each stored in its own reference field. Nothing in this class ties
    /// reqType to which sub-request is set, or stops several from being set together.
    /// </summary>
    public DmReq() {}
    
    /// <summary>
    /// Null means unset. The getter then returns DmReqType.DM_REQ_TYPE_NONE, so an unset type and
    /// an explicit NONE read the same; reqTypeSpecified separates them.
    /// </summary>
    private DmReqType? _reqType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reqType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DmReqType reqType
    {
      get { return _reqType ?? DmReqType.DM_REQ_TYPE_NONE; }
      set { _reqType = value; OnPropertyChanged("reqType"); }
    }

    /// <summary>
    /// Sub-message fields use null for "absent". A null reference is not written, and
    /// DefaultValue(null) states that default. Edits made inside the nested object do not raise
    /// this class's PropertyChanged; only replacing the reference does.
    /// </summary>
    private ConnectIpReq _connectIpReq = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"connectIpReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public ConnectIpReq connectIpReq
    {
      get { return _connectIpReq; }
      set { _connectIpReq = value; OnPropertyChanged("connectIpReq"); }
    }

    /// <summary>
    /// Encoded under tag 3 with the wire name given in the attribute. Renaming the .NET property
    /// does not change the tag.
    /// </summary>
    private DisconnectReq _disconnnectReq = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"disconnnectReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public DisconnectReq disconnnectReq
    {
      get { return _disconnnectReq; }
      set { _disconnnectReq = value; OnPropertyChanged("disconnnectReq"); }
    }

    /// <summary>
    /// Tag 5. Same null-means-absent rule as the other sub-requests.
    /// </summary>
    private IpDiscEndpointReq _ipDiscEndpointReq = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ipDiscEndpointReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public IpDiscEndpointReq ipDiscEndpointReq
    {
      get { return _ipDiscEndpointReq; }
      set { _ipDiscEndpointReq = value; OnPropertyChanged("ipDiscEndpointReq"); }
    }

    /// <summary>
    /// Tag 6. Null is left out of the encoded message.
    /// </summary>
    private IpDiscIpRangeReq _ipDiscIpRangeReq = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ipDiscIpRangeReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public IpDiscIpRangeReq ipDiscIpRangeReq
    {
      get { return _ipDiscIpRangeReq; }
      set { _ipDiscIpRangeReq = value; OnPropertyChanged("ipDiscIpRangeReq"); }
    }

    /// <summary>
    /// Tag 7. Null is left out of the encoded message.
    /// </summary>
    private IpDiscPortRangeReq _ipDiscPortRangeReq = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ipDiscPortRangeReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public IpDiscPortRangeReq ipDiscPortRangeReq
    {
      get { return _ipDiscPortRangeReq; }
      set { _ipDiscPortRangeReq = value; OnPropertyChanged("ipDiscPortRangeReq"); }
    }

    /// <summary>
    /// Tag 8. Null is left out of the encoded message.
    /// </summary>
    private ModifyLoginCredReq _modifyLoginCredReq = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"modifyLoginCredReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public ModifyLoginCredReq modifyLoginCredReq
    {
      get { return _modifyLoginCredReq; }
      set { _modifyLoginCredReq = value; OnPropertyChanged("modifyLoginCredReq"); }
    }

    /// <summary>
    /// Tag 9. Holds the ModifyFailoverReq defined above.
    /// </summary>
    private ModifyFailoverReq _modifyFailoverReq = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"modifyFailoverReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public ModifyFailoverReq modifyFailoverReq
    {
      get { return _modifyFailoverReq; }
      set { _modifyFailoverReq = value; OnPropertyChanged("modifyFailoverReq"); }
    }

    /// <summary>
    /// Tag 10. Holds the CancelReq defined above.
    /// </summary>
    private CancelReq _cancelReq = null;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"cancelReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CancelReq cancelReq
    {
      get { return _cancelReq; }
      set { _cancelReq = value; OnPropertyChanged("cancelReq"); }
    }

    /// <summary>
    /// Tag 11. Holds the ChangeEndpointReq defined above.
    /// </summary>
    private ChangeEndpointReq _changeEndpointReq = null;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"changeEndpointReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public ChangeEndpointReq changeEndpointReq
    {
      get { return _changeEndpointReq; }
      set { _changeEndpointReq = value; OnPropertyChanged("changeEndpointReq"); }
    }

    /// <summary>
    /// Tag 12. Holds the ModifyNetworkTypeReq defined above.
    /// </summary>
    private ModifyNetworkTypeReq _modifyNetworkTypeReq = null;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"modifyNetworkTypeReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public ModifyNetworkTypeReq modifyNetworkTypeReq
    {
      get { return _modifyNetworkTypeReq; }
      set { _modifyNetworkTypeReq = value; OnPropertyChanged("modifyNetworkTypeReq"); }
    }

    /// <summary>
    /// Tag 13. Holds the ModifyAdvancedConnectionSettingsReq defined above.
    /// </summary>
    private ModifyAdvancedConnectionSettingsReq _modifyAdvancedConnectionSettingsReq = null;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"modifyAdvancedConnectionSettingsReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public ModifyAdvancedConnectionSettingsReq modifyAdvancedConnectionSettingsReq
    {
      get { return _modifyAdvancedConnectionSettingsReq; }
      set { _modifyAdvancedConnectionSettingsReq = value; OnPropertyChanged("modifyAdvancedConnectionSettingsReq"); }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this,new PropertyChangedEventArgs(propertyName));
        }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #region Optional .NET field bindings
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool reqTypeSpecified
    {
      get { return _reqType != null; }
      // Enabling it on an unset type stores DM_REQ_TYPE_NONE, which is then written explicitly.
      // Disabling it drops the stored type.
      set { if (value == (_reqType == null)) _reqType = value ? reqType : (DmReqType?)null; }
    }
    private bool ShouldSerializereqType() { return reqTypeSpecified; }
    private void ResetreqType() { reqTypeSpecified = false; }

    #endregion
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DmRsp")]
  public partial class DmRsp : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Reply to a DmReq, carrying a request id (tag 1) and an error code (tag 2), both optional
    /// varints.
    /// </summary>
    public DmRsp() {}
    
    /// <summary>
    /// Unset reads as 0. reqIdSpecified tells a missing id from id 0.
    /// </summary>
    private uint? _reqId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reqId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint reqId
    {
      get { return _reqId ?? default(uint); }
      set { _reqId = value; OnPropertyChanged("reqId"); }
    }

    /// <summary>
    /// Signed and varint encoded, so a negative error code takes ten bytes on the wire. Unset reads
    /// as 0, so check errorSpecified before treating 0 as a reported value.
    /// </summary>
    private int? _error;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int error
    {
      get { return _error ?? default(int); }
      set { _error = value; OnPropertyChanged("error"); }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this,new PropertyChangedEventArgs(propertyName));
        }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #region Optional .NET field bindings
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool reqIdSpecified
    {
      get { return _reqId != null; }
      // Enabling it on an unset id stores 0 and sends it.
      set { if (value == (_reqId == null)) _reqId = value ? reqId : (uint?)null; }
    }
    private bool ShouldSerializereqId() { return reqIdSpecified; }
    private void ResetreqId() { reqIdSpecified = false; }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool errorSpecified
    {
      get { return _error != null; }
      // Enabling it on an unset error stores 0 and sends it. Disabling it clears any stored code.
      set { if (value == (_error == null)) _error = value ? error : (int?)null; }
    }
    private bool ShouldSerializeerror() { return errorSpecified; }
    private void Reseterror() { errorSpecified = false; }

    #endregion
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeviceCmdReq")]
  public partial class DeviceCmdReq : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Sends a list of device commands to the device named by device_gid (tag 1), with a
    /// response_required flag (tag 3).
    /// </summary>
    public DeviceCmdReq() {}
    
    /// <summary>
    /// Reference field with no *Specified companion. Null means absent and is not written, so
    /// presence is tested with a null check.
    /// </summary>
    private Pb.CmnSys.Gid _device_gid = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public Pb.CmnSys.Gid device_gid
    {
      get { return _device_gid; }
      set { _device_gid = value; OnPropertyChanged("device_gid"); }
    }

    /// <summary>
    /// Readonly and created at construction, so device_cmd is never null. Callers add to the list
    /// rather than replace it, and protobuf-net fills this same list while deserializing. An empty
    /// list writes nothing. Adding or removing items does not raise PropertyChanged.
    /// </summary>
    private readonly List<Pb.CmnSys.DeviceCmds.DeviceCmd> _device_cmd = new List<Pb.CmnSys.DeviceCmds.DeviceCmd>();
    [global::ProtoBuf.ProtoMember(2, Name=@"device_cmd", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Pb.CmnSys.DeviceCmds.DeviceCmd> device_cmd
    {
      get { return _device_cmd; }
    }
  
    /// <summary>
    /// Unset reads false. Assigning false explicitly makes it specified and writes it.
    /// </summary>
    private bool? _response_required;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"response_required", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool response_required
    {
      get { return _response_required ?? default(bool); }
      set { _response_required = value; OnPropertyChanged("response_required"); }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this,new PropertyChangedEventArgs(propertyName));
        }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #region Optional .NET field bindings
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool response_requiredSpecified
    {
      get { return _response_required != null; }
      // Enabling it on an unset flag stores and sends false.
      set { if (value == (_response_required == null)) _response_required = value ? response_required : (bool?)null; }
    }
    private bool ShouldSerializeresponse_required() { return response_requiredSpecified; }
    private void Resetresponse_required() { response_requiredSpecified = false; }

    #endregion
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeviceCmdRsp")]
  public partial class DeviceCmdRsp : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Result for one device command: cmdId (tag 1) and a signed error code (tag 2), both optional
    /// varints.
    /// </summary>
    public DeviceCmdRsp() {}
    
    /// <summary>
    /// Unset reads 0. cmdIdSpecified separates a missing id from id 0.
    /// </summary>
    private uint? _cmdId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmdId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint cmdId
    {
      get { return _cmdId ?? default(uint); }
      set { _cmdId = value; OnPropertyChanged("cmdId"); }
    }

    /// <summary>
    /// Unset reads 0, and a negative code costs ten bytes on the wire. errorSpecified tells whether
    /// a code was actually received.
    /// </summary>
    private int? _error;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int error
    {
      get { return _error ?? default(int); }
      set { _error = value; OnPropertyChanged("error"); }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this,new PropertyChangedEventArgs(propertyName));
        }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #region Optional .NET field bindings
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool cmdIdSpecified
    {
      get { return _cmdId != null; }
      // Enabling it on an unset id stores 0 so that it is written.
      set { if (value == (_cmdId == null)) _cmdId = value ? cmdId : (uint?)null; }
    }
    private bool ShouldSerializecmdId() { return cmdIdSpecified; }
    private void ResetcmdId() { cmdIdSpecified = false; }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool errorSpecified
    {
      get { return _error != null; }
      // Enabling it on an unset error stores 0 so that it is written. Disabling it clears the
      // code.
      set { if (value == (_error == null)) _error = value ? error : (int?)null; }
    }
    private bool ShouldSerializeerror() { return errorSpecified; }
    private void Reseterror() { errorSpecified = false; }

    #endregion
  }
  
}
