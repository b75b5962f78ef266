/*
 * Describes one device API entry as a protocol buffer message: two enum types, a name key, a name,
 * a default port and cap_flags. Each field is optional and backed by a nullable value. The getters
 * return a fallback when a field is absent: the UNKNOWN enum member, an empty string or 0. The
 * matching Specified properties and private ShouldSerialize methods let protobuf-net write only
 * the fields that were actually set. Every property assignment raises PropertyChanged, and fields
 * with undeclared numbers are kept in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml;
using System.Xml.Serialization;
namespace Pb.CmnSys.SystemInfos
{
  [global::System.Serializable, ProtoContract(Name=@"DeviceApiInfo")]
  public partial class DeviceApiInfo : IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Null means absent; the getter replaces it with DEVICE_API_UNKNOWN.
    /// </summary>
    private DeviceApiType? _device_api_type;
    private RootType? _root_type;
    private string _name_key;
    private string _name;
    private uint? _default_port;
    private uint? _cap_flags;
    private IExtension extensionObject;

    public DeviceApiInfo() {}
  
    /// <summary>
    /// TwosComplement writes the enum's integer value as a plain varint rather than zigzag-encoding
    /// it.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"device_api_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DeviceApiType device_api_type
    {
      // An absent value reads as DEVICE_API_UNKNOWN, which only device_api_typeSpecified can
      // distinguish from an explicit assignment of that member.
      get { return _device_api_type ?? DeviceApiType.DEVICE_API_UNKNOWN; }
      set { _device_api_type = value; 
      OnPropertyChanged("device_api_type");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool device_api_typeSpecified { 
      get { return _device_api_type != null; }
      // Setting true while absent stores DEVICE_API_UNKNOWN as an explicit value; setting false
      // while present clears it; a request that already matches the state changes nothing and
      // raises no event.
      set { if (value == (_device_api_type==null)) _device_api_type = value ? this.device_api_type : (DeviceApiType?)null; }
    }
    private bool ShouldSerializedevice_api_type() { return device_api_typeSpecified; }
    private void Resetdevice_api_type() { device_api_typeSpecified = false; }
  
    [ProtoMember(2, IsRequired = false, Name=@"root_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public RootType root_type
    {
      // An absent value reads as ROOT_TYPE_UNKNOWN; root_typeSpecified reports whether the value
      // was actually set.
      get { return _root_type ?? RootType.ROOT_TYPE_UNKNOWN; }
      set { _root_type = value; 
      OnPropertyChanged("root_type");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool root_typeSpecified { 
      get { return _root_type != null; }
      set { if (value == (_root_type==null)) _root_type = value ? this.root_type : (RootType?)null; }
    }
    private bool ShouldSerializeroot_type() { return root_typeSpecified; }
    private void Resetroot_type() { root_typeSpecified = false; }
  
    [ProtoMember(3, IsRequired = false, Name=@"name_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name_key
    {
      // An absent value reads as an empty string; assigning null through this setter makes the
      // field absent again, yet still raises PropertyChanged.
      get { return _name_key ?? ""; }
      set { _name_key = value; 
      OnPropertyChanged("name_key");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool name_keySpecified { 
      get { return _name_key != null; }
      set { if (value == (_name_key == null)) _name_key = value ? this.name_key : (string)null; }
    }
    private bool ShouldSerializename_key() { return name_keySpecified; }
    private void Resetname_key() { name_keySpecified = false; }
  
    [ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name ?? ""; }
      set { _name = value; 
      OnPropertyChanged("name");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified { 
      get { return _name != null; }
      set { if (value == (_name == null)) _name = value ? this.name : (string)null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }
  
    [ProtoMember(5, IsRequired = false, Name=@"default_port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint default_port
    {
      // An absent port reads as 0, so 0 alone does not show whether a port was supplied;
      // default_portSpecified does.
      get { return _default_port ?? default(uint); }
      set { _default_port = value; 
      OnPropertyChanged("default_port");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool default_portSpecified { 
      get { return _default_port != null; }
      // Example: on a fresh instance, setting default_portSpecified true stores 0 and makes field
      // 5 serialize; setting it false afterwards removes it again.
      set { if (value == (_default_port==null)) _default_port = value ? this.default_port : (uint?)null; }
    }
    private bool ShouldSerializedefault_port() { return default_portSpecified; }
    private void Resetdefault_port() { default_portSpecified = false; }
  
    [ProtoMember(6, IsRequired = false, Name=@"cap_flags", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint cap_flags
    {
      // Read as an unsigned 32-bit value and written as a varint; an absent value reads as 0, just
      // like a set value with no bits.
      get { return _cap_flags ?? default(uint); }
      set { _cap_flags = value; 
      OnPropertyChanged("cap_flags");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool cap_flagsSpecified { 
      get { return _cap_flags != null; }
      set { if (value == (_cap_flags==null)) _cap_flags = value ? this.cap_flags : (uint?)null; }
    }
    private bool ShouldSerializecap_flags() { return cap_flagsSpecified; }
    private void Resetcap_flags() { cap_flagsSpecified = false; }
    #region INotifyPropertyChanged Members

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Raises the event only when a handler is subscribed; the Specified setters bypass it.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
    #endregion
  
    /// <summary>
    /// protobuf-net uses this to keep fields it does not recognize, creating the store on first
    /// need when createIfMissing is true.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
