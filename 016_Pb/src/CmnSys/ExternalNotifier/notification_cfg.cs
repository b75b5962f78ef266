/*
 * Defines three protobuf-net message contracts for one external notification setting.
 * NotificationCfg holds a target type, on/off flags and a period, plus optional nested
 * GenericXmlEmailCfg and SiaOverIpCfg sub-messages; the email one nests an SmtpSettings message in
 * turn. Each optional scalar lives in a nullable backing field, so "never set" stays distinct from
 * 0, false or "". A companion ...Specified property and a private ShouldSerialize/Reset pair
 * report that presence to XmlSerializer, the component model and protobuf-net. Every value setter
 * raises PropertyChanged with the field's name, but changing presence through a Specified setter
 * raises nothing.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys.ExternalNotifier
{
  /// <summary>
  /// The ProtoContract name and the numbered ProtoMember tags below make up the wire contract.
  /// Renaming the C# class or a property leaves stored bytes readable. Changing a tag number makes
  /// existing data decode into the wrong field or be skipped.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NotificationCfg")]
  public class NotificationCfg : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// The parameterless constructor leaves every optional field absent and both nested messages
    /// null, so a fresh instance reports each ...Specified as false.
    /// </summary>
    public NotificationCfg() {}

    /// <summary>
    /// Null means the field was never set, or was read from a message without tag 1. The getter
    /// turns that into 0, so code that must tell "unset" from an explicit 0 has to check
    /// target_typeSpecified.
    /// </summary>
    private uint? _target_type;
    /// <summary>
    /// TwosComplement writes the uint as a plain varint of 7 bits per byte. A value of 5 takes one
    /// byte, while 2^28 and above takes five.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "target_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint target_type
    {
      get { return _target_type ?? default(uint); }
      set {
        // Assigning any value, even 0, makes the field present so it will be written out; only the
        // Specified setter can make it absent again.
        _target_type = value;
        OnPropertyChanged("target_type");
      }
    }

    /// <summary>
    /// XmlSerializer treats a bool property named after a member plus "Specified" as that member's
    /// presence flag. XmlIgnore keeps this flag from being emitted as an element of its own, and
    /// Browsable(false) hides it from property grids.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool target_typeSpecified
    {
      get { return _target_type != null; }
      // The assignment runs only when the requested state differs from the current one. With
      // _target_type null, setting true stores this.target_type, which is 0 at that moment, so the
      // field becomes present with value 0; setting true again changes nothing. Setting false on a
      // present value discards it back to null.
      set { if(value == (_target_type == null)) _target_type = value ? this.target_type : (uint?) null; }
    }
    /// <summary>
    /// ShouldSerialize&lt;Name&gt; and Reset&lt;Name&gt; follow the naming convention that the
    /// component model and protobuf-net find by reflection, which is why they can be private. Here
    /// they only read and clear the presence flag.
    /// </summary>
    private bool ShouldSerializetarget_type() { return target_typeSpecified; }
    private void Resettarget_type() { target_typeSpecified = false; }

    /// <summary>
    /// Nested messages have no Specified companion because null already means absent. The getter
    /// returns null rather than an empty instance, so callers must null-check before reading
    /// sub-fields.
    /// </summary>
    private Pb.CmnSys.ExternalNotifier.GenericXmlEmailCfg _generic_xml_email_cfg;

    /// <summary>
    /// DefaultValue(null) tells component-model tools that null, the absent state, is this
    /// property's default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "generic_xml_email_cfg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((Pb.CmnSys.ExternalNotifier.GenericXmlEmailCfg) null)]
    public Pb.CmnSys.ExternalNotifier.GenericXmlEmailCfg generic_xml_email_cfg
    {
      get { return _generic_xml_email_cfg; }
      set {
        _generic_xml_email_cfg = value;
        OnPropertyChanged("generic_xml_email_cfg");
      }
    }

    /// <summary>
    /// Same presence scheme for a bool. The getter maps absent to false, so enabled reads false
    /// both when explicitly turned off and when never set; only enabledSpecified tells the two
    /// apart.
    /// </summary>
    private bool? _enabled;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "enabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool enabled
    {
      get { return _enabled ?? default(bool); }
      set {
        _enabled = value;
        OnPropertyChanged("enabled");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool enabledSpecified
    {
      get { return _enabled != null; }
      set { if(value == (_enabled == null)) _enabled = value ? this.enabled : (bool?) null; }
    }
    private bool ShouldSerializeenabled() { return enabledSpecified; }
    private void Resetenabled() { enabledSpecified = false; }

    private bool? _heartbeat_enabled;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "heartbeat_enabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool heartbeat_enabled
    {
      // Reads false when absent, the same as enabled.
      get { return _heartbeat_enabled ?? default(bool); }
      set {
        _heartbeat_enabled = value;
        OnPropertyChanged("heartbeat_enabled");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool heartbeat_enabledSpecified
    {
      get { return _heartbeat_enabled != null; }
      set { if(value == (_heartbeat_enabled == null)) _heartbeat_enabled = value ? this.heartbeat_enabled : (bool?) null; }
    }
    private bool ShouldSerializeheartbeat_enabled() { return heartbeat_enabledSpecified; }
    private void Resetheartbeat_enabled() { heartbeat_enabledSpecified = false; }

    private long? _max_period;
    /// <summary>
    /// ZigZag maps signed values to unsigned before varint encoding, so small negatives stay short:
    /// 0→0, -1→1, 1→2, -2→3. Without it, a long of -1 would take ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "max_period", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long max_period
    {
      get { return _max_period ?? default(long); }
      set {
        _max_period = value;
        OnPropertyChanged("max_period");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool max_periodSpecified
    {
      get { return _max_period != null; }
      // Switching presence on from absent stores 0, so the field is then written with value 0.
      set { if(value == (_max_period == null)) _max_period = value ? this.max_period : (long?) null; }
    }
    private bool ShouldSerializemax_period() { return max_periodSpecified; }
    private void Resetmax_period() { max_periodSpecified = false; }

    private bool? _attach_image;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = "attach_image", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool attach_image
    {
      // Both attachment flags read false when absent and are independent of each other and of
      // enabled.
      get { return _attach_image ?? default(bool); }
      set {
        _attach_image = value;
        OnPropertyChanged("attach_image");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool attach_imageSpecified
    {
      get { return _attach_image != null; }
      set { if(value == (_attach_image == null)) _attach_image = value ? this.attach_image : (bool?) null; }
    }
    private bool ShouldSerializeattach_image() { return attach_imageSpecified; }
    private void Resetattach_image() { attach_imageSpecified = false; }

    private bool? _attach_clip;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = "attach_clip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool attach_clip
    {
      get { return _attach_clip ?? default(bool); }
      set {
        _attach_clip = value;
        OnPropertyChanged("attach_clip");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool attach_clipSpecified
    {
      get { return _attach_clip != null; }
      set { if(value == (_attach_clip == null)) _attach_clip = value ? this.attach_clip : (bool?) null; }
    }
    private bool ShouldSerializeattach_clip() { return attach_clipSpecified; }
    private void Resetattach_clip() { attach_clipSpecified = false; }

    private Pb.CmnSys.ExternalNotifier.SiaOverIpCfg _sia_over_ip_cfg;
    /// <summary>
    /// Tag 8 sits alongside generic_xml_email_cfg at tag 2. The code here does not make the two
    /// exclusive, so both sub-messages can be set at once.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = "sia_over_ip_cfg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((Pb.CmnSys.ExternalNotifier.SiaOverIpCfg) null)]
    public Pb.CmnSys.ExternalNotifier.SiaOverIpCfg sia_over_ip_cfg
    {
      get { return _sia_over_ip_cfg; }
      set {
        _sia_over_ip_cfg = value;
        OnPropertyChanged("sia_over_ip_cfg");
      }
    }

    /// <summary>
    /// Starts null and is created by Extensible.GetExtensionObject only when createIfMissing is
    /// true. protobuf-net keeps fields whose tags this class does not declare there, so they are
    /// written back out when the object is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The explicit interface implementation keeps this accessor off the class's public surface.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Raised synchronously on the setter's thread after the backing field has been updated, so
    /// handlers read the new value. With no subscribers it does nothing.
    /// </summary>
    protected virtual void OnPropertyChanged(String propertyName)
    {
        if (PropertyChanged != null)
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
  }

  /// <summary>
  /// Message carried under NotificationCfg tag 2, pairing one recipient address with an optional
  /// SmtpSettings message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GenericXmlEmailCfg")]
  public class GenericXmlEmailCfg : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    public GenericXmlEmailCfg() {}

    private string _recipient_address;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "recipient_address", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string recipient_address
    {
      // The getter turns null into "", so an unset address and an explicitly empty one both read
      // as ""; recipient_addressSpecified is true only in the second case.
      get { return _recipient_address ?? ""; }
      set {
        _recipient_address = value;
        OnPropertyChanged("recipient_address");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool recipient_addressSpecified
    {
      get { return _recipient_address != null; }
      // For a string, switching presence on from absent stores "" (the getter's fallback), so an
      // empty string is then serialized.
      set { if(value == (_recipient_address == null)) _recipient_address = value ? this.recipient_address : (string) null; }
    }
    private bool ShouldSerializerecipient_address() { return recipient_addressSpecified; }
    private void Resetrecipient_address() { recipient_addressSpecified = false; }

    /// <summary>
    /// The nested SmtpSettings message comes from Pb.CmnSys.Email; null means no SMTP settings are
    /// carried.
    /// </summary>
    private Pb.CmnSys.Email.SmtpSettings _smtp_settings;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "smtp_settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((Pb.CmnSys.Email.SmtpSettings) null)]
    public Pb.CmnSys.Email.SmtpSettings smtp_settings
    {
      get { return _smtp_settings; }
      set {
        _smtp_settings = value;
        OnPropertyChanged("smtp_settings");
      }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(String propertyName)
    {
        if (PropertyChanged != null)
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
  }

  /// <summary>
  /// Message carried under NotificationCfg tag 8. It holds an account number, a receiver number,
  /// primary and secondary server/port pairs, a timeout and a protocol number, each independently
  /// optional.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SiaOverIpCfg")]
  public class SiaOverIpCfg : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    public SiaOverIpCfg() {}

    private string _account_number;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "account_number", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string account_number
    {
      get { return _account_number ?? ""; }
      set {
        _account_number = value;
        OnPropertyChanged("account_number");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool account_numberSpecified
    {
      get { return _account_number != null; }
      set { if(value == (_account_number == null)) _account_number = value ? this.account_number : (string) null; }
    }
    private bool ShouldSerializeaccount_number() { return account_numberSpecified; }
    private void Resetaccount_number() { account_numberSpecified = false; }

    private string _site_receiver_number;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "site_receiver_number", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string site_receiver_number
    {
      get { return _site_receiver_number ?? ""; }
      set {
        _site_receiver_number = value;
        OnPropertyChanged("site_receiver_number");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool site_receiver_numberSpecified
    {
      get { return _site_receiver_number != null; }
      set { if(value == (_site_receiver_number == null)) _site_receiver_number = value ? this.site_receiver_number : (string) null; }
    }
    private bool ShouldSerializesite_receiver_number() { return site_receiver_numberSpecified; }
    private void Resetsite_receiver_number() { site_receiver_numberSpecified = false; }

    private string _primary_server;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "primary_server", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string primary_server
    {
      get { return _primary_server ?? ""; }
      set {
        _primary_server = value;
        OnPropertyChanged("primary_server");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool primary_serverSpecified
    {
      get { return _primary_server != null; }
      set { if(value == (_primary_server == null)) _primary_server = value ? this.primary_server : (string) null; }
    }
    private bool ShouldSerializeprimary_server() { return primary_serverSpecified; }
    private void Resetprimary_server() { primary_serverSpecified = false; }

    private uint? _primary_port;
    /// <summary>
    /// Any uint is accepted: a value above 65535 is stored and serialized as given, and absence
    /// reads as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "primary_port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint primary_port
    {
      get { return _primary_port ?? default(uint); }
      set {
        _primary_port = value;
        OnPropertyChanged("primary_port");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool primary_portSpecified
    {
      get { return _primary_port != null; }
      set { if(value == (_primary_port == null)) _primary_port = value ? this.primary_port : (uint?) null; }
    }
    private bool ShouldSerializeprimary_port() { return primary_portSpecified; }
    private void Resetprimary_port() { primary_portSpecified = false; }

    private string _secondary_server;
    /// <summary>
    /// The secondary server and port are separate optional fields, so one can be present while the
    /// other is absent.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "secondary_server", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string secondary_server
    {
      get { return _secondary_server ?? ""; }
      set {
        _secondary_server = value;
        OnPropertyChanged("secondary_server");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool secondary_serverSpecified
    {
      get { return _secondary_server != null; }
      set { if(value == (_secondary_server == null)) _secondary_server = value ? this.secondary_server : (string) null; }
    }
    private bool ShouldSerializesecondary_server() { return secondary_serverSpecified; }
    private void Resetsecondary_server() { secondary_serverSpecified = false; }

    private uint? _secondary_port;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = "secondary_port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint secondary_port
    {
      get { return _secondary_port ?? default(uint); }
      set {
        _secondary_port = value;
        OnPropertyChanged("secondary_port");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool secondary_portSpecified
    {
      get { return _secondary_port != null; }
      set { if(value == (_secondary_port == null)) _secondary_port = value ? this.secondary_port : (uint?) null; }
    }
    private bool ShouldSerializesecondary_port() { return secondary_portSpecified; }
    private void Resetsecondary_port() { secondary_portSpecified = false; }

    private uint? _timeout;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = "timeout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint timeout
    {
      // Reads 0 when absent; timeoutSpecified distinguishes that from an explicit 0.
      get { return _timeout ?? default(uint); }
      set {
        _timeout = value;
        OnPropertyChanged("timeout");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool timeoutSpecified
    {
      get { return _timeout != null; }
      set { if(value == (_timeout == null)) _timeout = value ? this.timeout : (uint?) null; }
    }
    private bool ShouldSerializetimeout() { return timeoutSpecified; }
    private void Resettimeout() { timeoutSpecified = false; }

    private uint? _protocol;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = "protocol", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint protocol
    {
      // The protocol is kept as a bare number, read as 0 when absent.
      get { return _protocol ?? default(uint); }
      set {
        _protocol = value;
        OnPropertyChanged("protocol");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool protocolSpecified
    {
      get { return _protocol != null; }
      set { if(value == (_protocol == null)) _protocol = value ? this.protocol : (uint?) null; }
    }
    private bool ShouldSerializeprotocol() { return protocolSpecified; }
    private void Resetprotocol() { protocolSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// Each class keeps its own event and extension store. A handler on NotificationCfg does not
    /// hear edits made inside its sia_over_ip_cfg or generic_xml_email_cfg objects; it hears only
    /// when the nested reference itself is replaced.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(String propertyName)
    {
        if (PropertyChanged != null)
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
  }

}
