/*
 * Protobuf-net message with an optional unsigned count, a repeated list of PrivacyZone entries and
 * three optional UInt32Range messages. The count uses a nullable field with Specified,
 * ShouldSerialize and Reset members, so it is written only when set. The three range messages have
 * no such companions and are omitted simply by being null. Each setter raises PropertyChanged with
 * the field's name.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using System.Collections.Generic;


namespace Pb.CmnSys.SystemInfos
{
  [Serializable, ProtoContract(Name=@"PrivacyZonesInfo")]
  public partial class PrivacyZonesInfo : IExtensible, INotifyPropertyChanged
  {
    public PrivacyZonesInfo() {}
    
    private uint? _max_number_of_zones;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"max_number_of_zones", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint max_number_of_zones
    {
      // An unset count reads as 0, which looks the same as a real 0 unless
      // max_number_of_zonesSpecified is checked.
      get { return _max_number_of_zones?? default(uint); }
      set { _max_number_of_zones = value; OnPropertyChanged("max_number_of_zones"); }
    }
    [XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool max_number_of_zonesSpecified
    {
      get { return _max_number_of_zones != null; }
      set { if (value == (_max_number_of_zones==null)) _max_number_of_zones = value ? max_number_of_zones : (uint?)null; }
    }
    private bool ShouldSerializemax_number_of_zones() { return max_number_of_zonesSpecified; }
    private void Resetmax_number_of_zones() { max_number_of_zonesSpecified = false; }
    
    /// <summary>
    /// Getter-only list filled in place; its contents are written as repeated field 2 and raise no
    /// change notification.
    /// </summary>
    private readonly List<PrivacyZone> _default_zones = new List<PrivacyZone>();
    [global::ProtoBuf.ProtoMember(2, Name=@"default_zones", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<PrivacyZone> default_zones
    {
      get { return _default_zones; }
    }
  

    /// <summary>
    /// Null means absent. The getter hands back null rather than an empty range, so callers must
    /// check before reading its members.
    /// </summary>
    private UInt32Range _width_range;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"width_range", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public UInt32Range width_range
    {
      get { return _width_range; }
      set { _width_range = value; OnPropertyChanged("width_range"); }
    }
    private UInt32Range _height_range;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"height_range", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public UInt32Range height_range
    {
      get { return _height_range; }
      set { _height_range = value; OnPropertyChanged("height_range"); }
    }
    private UInt32Range _area_range;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"area_range", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public UInt32Range area_range
    {
      get { return _area_range; }
      set { _area_range = value; OnPropertyChanged("area_range"); }
    }
  
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
            PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Unknown fields read from the wire land in the lazily created extension object.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private IExtension extensionObject;
  }
}
