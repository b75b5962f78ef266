/*
 * Three protobuf-net message contracts: Channel carries per-channel settings, Watch pairs a plate
 * string with a confidence value, and WatchList groups Watch entries under a gid, name and
 * description. Scalar fields sit in nullable backing fields, so an unset field differs from one
 * set to its default value. Getters hide this by returning "", false or 0, while each ...Specified
 * property and ShouldSerialize... method report and control presence, so only present fields are
 * written. Message-typed fields use null for absence. Every property setter raises
 * PropertyChanged, and fields with unknown tags read from the wire are kept per instance.
 */
using System;

namespace Pb.CmnSys.LicensePlate
{
  /// <summary>
  /// protobuf-net uses the contract name when describing the schema; on the wire, only the tag
  /// numbers in each ProtoMember identify a field.
  /// </summary>
  [Serializable()]
  [global::ProtoBuf.ProtoContract(Name=@"Channel")]
  public class Channel : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Message-typed fields have no ...Specified pair: null is their only absence marker, and
    /// protobuf-net writes nothing for a null reference.
    /// </summary>
    private Gid _gid = null;
  
    /// <summary>
    /// A null here means the field is unset. That is different from an explicit empty string, even
    /// though the getter returns "" for both.
    /// </summary>
    private string _name;
  
    private bool? _enabled;

    private Gid _device_gid = null;
  
    private global::Pb.Eagle.Rect _rect = null;
  
    private global::Pb.Media.NormRectangle _roi = null;
  
    private string _context;
  
    private float? _min_confidence;
  
    private long? _pre_record_time;
  
    private long? _post_record_time;

    private uint? _number;
  
    private uint? _max_image_analysis_rate;

    private bool? _from_internal;

    /// <summary>
    /// Tag numbers are the wire identity of each field. Renumbering one makes previously encoded
    /// Channel messages decode into the wrong property, or land in the extension object as unknown
    /// fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid gid
    {
      get { return _gid; }
      set { _gid = value; OnPropertyChanged("gid"); }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name ?? ""; }
      // Assigning null clears presence, so nameSpecified turns false and the getter returns ""
      // again. Every assignment, even of the value already held, raises PropertyChanged.
      set { _name = value; OnPropertyChanged("name"); }
    }

    /// <summary>
    /// The setter acts only when the requested state differs from the current one. Turning it on
    /// while _name is null stores this.name, which is "" at that point, so the field becomes
    /// present and is written as an empty string. Turning it off sets _name to null. It writes the
    /// field directly, so no PropertyChanged is raised.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified { get { return null != _name; } set { if (value == (null == _name)) _name = value ? this.name : (string)null; } }

    /// <summary>
    /// protobuf-net and System.ComponentModel find ShouldSerialize and Reset methods by this naming
    /// pattern. Here name is written only when present, and Resetname makes it absent again.
    /// </summary>
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"enabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool enabled
    {
      // An unset flag reads as false. Setting enabledSpecified to true while _enabled is null
      // stores that false, so false is then written explicitly instead of being omitted.
      get { return _enabled ?? default(bool); }
      set { _enabled = value; OnPropertyChanged("enabled"); }
    }

    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool enabledSpecified { get { return _enabled != null; } set { if (value == (_enabled == null)) _enabled = value ? this.enabled : (bool?)null; } }

    private bool ShouldSerializeenabled() { return enabledSpecified; }
    private void Resetenabled() { enabledSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid device_gid
    {
      get { return _device_gid; }
      set { _device_gid = value; OnPropertyChanged("device_gid"); }
    }
    
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Eagle.Rect rect
    {
      get { return _rect; }
      set { _rect = value; OnPropertyChanged("rect"); }
    }
    
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"roi", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Media.NormRectangle roi
    {
      get { return _roi; }
      set { _roi = value; OnPropertyChanged("roi"); }
    }
    
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"context", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string context
    {
      get { return _context ?? ""; }
      set { _context = value; OnPropertyChanged("context"); }
    }

    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool contextSpecified { get { return null != _context; } set { if (value == (null == _context)) _context = value ? this.context : (string)null; } }

    private bool ShouldSerializecontext() { return contextSpecified; }
    private void Resetcontext() { contextSpecified = false; }

    /// <summary>
    /// FixedSize makes this float always take four bytes on the wire. An unset value reads as 0 but
    /// is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"min_confidence", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float min_confidence
    {
      get { return _min_confidence ?? default(float); }
      set { _min_confidence = value; OnPropertyChanged("min_confidence"); }
    }

    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool min_confidenceSpecified { get { return _min_confidence != null; } set { if (value == (_min_confidence == null)) _min_confidence = value ? this.min_confidence : (float?)null; } }

    private bool ShouldSerializemin_confidence() { return min_confidenceSpecified; }
    private void Resetmin_confidence() { min_confidenceSpecified = false; }
    
    /// <summary>
    /// This class declares no tag 9. FixedSize makes this long a fixed 64-bit field of eight bytes
    /// whatever its magnitude, so a value like 5000 still takes eight bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"pre_record_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public long pre_record_time
    {
      get { return _pre_record_time ?? default(long); }
      set { _pre_record_time = value; OnPropertyChanged("pre_record_time"); }
    }

    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool pre_record_timeSpecified { get { return _pre_record_time != null; } set { if (value == (_pre_record_time == null)) _pre_record_time = value ? this.pre_record_time : (long?)null; } }

    private bool ShouldSerializepre_record_time() { return pre_record_timeSpecified; }
    private void Resetpre_record_time() { pre_record_timeSpecified = false; }

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"post_record_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public long post_record_time
    {
      get { return _post_record_time ?? default(long); }
      set { _post_record_time = value; OnPropertyChanged("post_record_time"); }
    }

    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool post_record_timeSpecified { get { return _post_record_time != null; } set { if (value == (_post_record_time == null)) _post_record_time = value ? this.post_record_time : (long?)null; } }

    private bool ShouldSerializepost_record_time() { return post_record_timeSpecified; }
    private void Resetpost_record_time() { post_record_timeSpecified = false; }

    /// <summary>
    /// TwosComplement on a uint is a plain varint: values up to 127 take one byte, and 300 takes
    /// two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint number
    {
      get { return _number ?? default(uint); }
      set { _number = value; OnPropertyChanged("number"); }
    }

    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool numberSpecified { get { return _number != null; } set { if (value == (_number == null)) _number = value ? this.number : (uint?)null; } }

    private bool ShouldSerializenumber() { return numberSpecified; }
    private void Resetnumber() { numberSpecified = false; }

    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"max_image_analysis_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint max_image_analysis_rate
    {
      get { return _max_image_analysis_rate ?? default(uint); }
      // Unset reads as 0, and the getter cannot tell an explicit 0 from absence; check
      // max_image_analysis_rateSpecified for that.
      set { _max_image_analysis_rate = value; OnPropertyChanged("max_image_analysis_rate"); }
    }

    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool max_image_analysis_rateSpecified { get { return _max_image_analysis_rate != null; } set { if (value == (_max_image_analysis_rate == null)) _max_image_analysis_rate = value ? this.max_image_analysis_rate : (uint?)null; } }

    private bool ShouldSerializemax_image_analysis_rate() { return max_image_analysis_rateSpecified; }
    private void Resetmax_image_analysis_rate() { max_image_analysis_rateSpecified = false; }

    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"from_internal", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool from_internal
    {
      get { return _from_internal ?? default(bool); }
      set { _from_internal = value; OnPropertyChanged("from_internal"); }
    }

    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool from_internalSpecified { get { return _from_internal != null; } set { if (value == (_from_internal == null)) _from_internal = value ? this.from_internal : (bool?)null; } }

    private bool ShouldSerializefrom_internal() { return from_internalSpecified; }
    private void Resetfrom_internal() { from_internalSpecified = false; }

    /// <summary>
    /// Raised only from the property setters; the ...Specified setters and Reset methods write
    /// backing fields directly and raise nothing.
    /// </summary>
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // With no subscribers the event field is null, and the notification is skipped.
      if (this.PropertyChanged != null)
      {
        this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
    /// <summary>
    /// Stays null until protobuf-net asks for it with createIfMissing true. It then holds fields
    /// whose tags this class does not declare, so they are written back out when the instance is
    /// serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation, so the extension object is reachable only
    /// through an IExtensible reference.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
namespace Pb.CmnSys.LicensePlate
{
  /// <summary>
  /// Watch follows the same presence rules as Channel: an unset license_plate reads as "" and an
  /// unset confidence reads as 0.
  /// </summary>
  [Serializable()]
  [global::ProtoBuf.ProtoContract(Name=@"Watch")]
  public class Watch : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    private string _license_plate;
  
    private float? _confidence;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"license_plate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string license_plate
    {
      get { return _license_plate ?? ""; }
      set { _license_plate = value; OnPropertyChanged("license_plate"); }
    }

    /// <summary>
    /// Set to true on an absent plate, this stores "" and makes the empty string present; set to
    /// false, it nulls the field. A request that matches the current state changes nothing.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool license_plateSpecified { get { return null != _license_plate; } set { if (value == (null == _license_plate)) _license_plate = value ? this.license_plate : (string)null; } }

    private bool ShouldSerializelicense_plate() { return license_plateSpecified; }
    private void Resetlicense_plate() { license_plateSpecified = false; }
    
    /// <summary>
    /// Stored as a fixed four-byte float on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"confidence", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float confidence
    {
      get { return _confidence ?? default(float); }
      set { _confidence = value; OnPropertyChanged("confidence"); }
    }

    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool confidenceSpecified { get { return _confidence != null; } set { if (value == (_confidence == null)) _confidence = value ? this.confidence : (float?)null; } }

    private bool ShouldSerializeconfidence() { return confidenceSpecified; }
    private void Resetconfidence() { confidenceSpecified = false; }

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
      {
        this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
namespace Pb.CmnSys.LicensePlate
{
  [Serializable()]
  [global::ProtoBuf.ProtoContract(Name=@"WatchList")]
  public class WatchList : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Created with the instance and never replaced. The property has no setter, so protobuf-net
    /// fills the repeated field by adding decoded Watch items to this same list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Watch> _watches = new global::System.Collections.Generic.List<Watch>();
  
    private Gid _gid = null;
  
    private string _name;

    private string _description;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid gid
    {
      get { return _gid; }
      // Null leaves the WatchList without a gid on the wire. A Gid instance is stored by
      // reference, so later changes made to it show through this property without raising
      // PropertyChanged.
      set { _gid = value; OnPropertyChanged("gid"); }
    }

    /// <summary>
    /// This is a repeated field: an empty list writes nothing. Adding or removing entries raises no
    /// PropertyChanged, because only setters call OnPropertyChanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"watches", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Watch> watches
    {
      get { return _watches; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name ?? ""; }
      set { _name = value; OnPropertyChanged("name"); }
    }

    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified { get { return null != _name; } set { if (value == (null == _name)) _name = value ? this.name : (string)null; } }

    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string description
    {
      // Returns "" when unset; descriptionSpecified tells an absent description from an empty one.
      get { return _description ?? ""; }
      set { _description = value; OnPropertyChanged("description"); }
    }

    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool descriptionSpecified { get { return null != _description; } set { if (value == (null == _description)) _description = value ? this.description : (string)null; } }

    private bool ShouldSerializedescription() { return descriptionSpecified; }
    private void Resetdescription() { descriptionSpecified = false; }

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
      {
        this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
