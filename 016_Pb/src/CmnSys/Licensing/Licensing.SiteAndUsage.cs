/*
 * Protobuf-net message contracts for licensing data. SiteLicense carries a byte blob, start and
 * end values, a SiteFingerprint and a server class number. LicenseServerUsage pairs a server id
 * blob with a count, and LicenseUsage groups those entries under a feature type.
 * IntegrationFeature holds an identifier and a Version. Scalars use nullable backing fields whose
 * getters return defaults when unset, with ...Specified and ShouldSerialize... members controlling
 * what is written, while message-typed fields use null for absence. Setters raise PropertyChanged,
 * and unknown wire fields are kept per instance.
 */
using System;

namespace Pb.CmnSys.Licensing
{
  [Serializable()]
  [global::ProtoBuf.ProtoContract(Name=@"SiteLicense")]
  public class SiteLicense : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Unlike the string fields, an unset byte array reads back as null, since default(byte[]) is
    /// null. Callers must handle null or check legacy_license_file_blobSpecified. An empty array
    /// counts as present and is written.
    /// </summary>
    private byte[] _legacy_license_file_blob;
  
    private long? _start_date;
  
    private long? _end_date;

    private SiteFingerprint _site_fingerprint = null;

    private uint? _target_server_class;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"legacy_license_file_blob", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] legacy_license_file_blob
    {
      get { return _legacy_license_file_blob ?? default(byte[]); }
      // The setter keeps the array reference it is given, so later writes into that array change
      // this message's content without raising PropertyChanged.
      set { _legacy_license_file_blob = value; OnPropertyChanged("legacy_license_file_blob"); }
    }

    /// <summary>
    /// Turning this on while the blob is null stores this.legacy_license_file_blob, which is still
    /// null, so the field stays absent. Turning it off nulls the field.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool legacy_license_file_blobSpecified { get { return null != _legacy_license_file_blob; } set { if (value == (null == _legacy_license_file_blob)) _legacy_license_file_blob = value ? this.legacy_license_file_blob : (byte[])null; } }

    private bool ShouldSerializelegacy_license_file_blob() { return legacy_license_file_blobSpecified; }
    private void Resetlegacy_license_file_blob() { legacy_license_file_blobSpecified = false; }

    /// <summary>
    /// TwosComplement encodes this long as a plain varint: non-negative values take one to nine
    /// bytes, and any negative value takes ten. An unset value reads as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"start_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long start_date
    {
      get { return _start_date ?? default(long); }
      set { _start_date = value; OnPropertyChanged("start_date"); }
    }

    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool start_dateSpecified { get { return _start_date != null; } set { if (value == (_start_date == null)) _start_date = value ? this.start_date : (long?)null; } }

    private bool ShouldSerializestart_date() { return start_dateSpecified; }
    private void Resetstart_date() { start_dateSpecified = false; }

    /// <summary>
    /// Uses the same encoding as start_date. end_dateSpecified is the only way to tell an unset end
    /// from an explicit 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"end_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long end_date
    {
      get { return _end_date ?? default(long); }
      set { _end_date = value; OnPropertyChanged("end_date"); }
    }

    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool end_dateSpecified { get { return _end_date != null; } set { if (value == (_end_date == null)) _end_date = value ? this.end_date : (long?)null; } }

    private bool ShouldSerializeend_date() { return end_dateSpecified; }
    private void Resetend_date() { end_dateSpecified = false; }

    /// <summary>
    /// Null means no fingerprint. There is no Specified pair, and protobuf-net writes nothing for
    /// null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"site_fingerprint", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SiteFingerprint site_fingerprint
    {
      get { return _site_fingerprint; }
      set { _site_fingerprint = value; OnPropertyChanged("site_fingerprint"); }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"target_server_class", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint target_server_class
    {
      // An unset value reads as 0, which is indistinguishable from an explicit 0 except through
      // target_server_classSpecified.
      get { return _target_server_class ?? default(uint); }
      set { _target_server_class = value; OnPropertyChanged("target_server_class"); }
    }

    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool target_server_classSpecified { get { return _target_server_class != null; } set { if (value == (_target_server_class == null)) _target_server_class = value ? this.target_server_class : (uint?)null; } }

    private bool ShouldSerializetarget_server_class() { return target_server_classSpecified; }
    private void Resettarget_server_class() { target_server_classSpecified = false; }

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Called by every property setter after the field is stored, so handlers that read the
    /// property see the new value. With no subscribers, nothing happens.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
      {
        this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
    /// <summary>
    /// Holds fields with tags SiteLicense does not declare. It is created on the first request made
    /// with createIfMissing true, so those fields survive a decode and re-encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
namespace Pb.CmnSys.Licensing
{
  [Serializable()]
  [global::ProtoBuf.ProtoContract(Name=@"LicenseServerUsage")]
  public class LicenseServerUsage : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Reads back as null when unset, like the blob in SiteLicense, and the array reference is
    /// stored as given.
    /// </summary>
    private byte[] _server_id;
  
    private long? _num_in_use;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"server_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] server_id
    {
      get { return _server_id ?? default(byte[]); }
      set { _server_id = value; OnPropertyChanged("server_id"); }
    }

    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool server_idSpecified { get { return null != _server_id; } set { if (value == (null == _server_id)) _server_id = value ? this.server_id : (byte[])null; } }

    private bool ShouldSerializeserver_id() { return server_idSpecified; }
    private void Resetserver_id() { server_idSpecified = false; }

    /// <summary>
    /// Encoded as a varint long: a count such as 3 takes one byte. An unset count reads as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num_in_use", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long num_in_use
    {
      get { return _num_in_use ?? default(long); }
      set { _num_in_use = value; OnPropertyChanged("num_in_use"); }
    }

    /// <summary>
    /// Setting this to true on an unset count stores 0 and makes it present, so 0 is then written
    /// explicitly.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool num_in_useSpecified { get { return _num_in_use != null; } set { if (value == (_num_in_use == null)) _num_in_use = value ? this.num_in_use : (long?)null; } }

    private bool ShouldSerializenum_in_use() { return num_in_useSpecified; }
    private void Resetnum_in_use() { num_in_useSpecified = false; }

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
namespace Pb.CmnSys.Licensing
{
  [Serializable()]
  [global::ProtoBuf.ProtoContract(Name=@"LicenseUsage")]
  public class LicenseUsage : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Readonly and created with the instance. protobuf-net adds decoded LicenseServerUsage items
    /// to this list, and callers change it through Add and Remove, which raise no PropertyChanged.
    /// </summary>
    private readonly global::System.Collections.Generic.List<LicenseServerUsage> _server_counts = new global::System.Collections.Generic.List<LicenseServerUsage>();

    private uint? _feature_type;

    /// <summary>
    /// This is tag 1 even though it is declared after the list field: declaration order does not
    /// affect the wire, only tag numbers do.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"feature_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint feature_type
    {
      // TwosComplement on a uint is a plain varint: a feature type of 5 takes one byte, and one of
      // 200 takes two.
      get { return _feature_type ?? default(uint); }
      set { _feature_type = value; OnPropertyChanged("feature_type"); }
    }

    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool feature_typeSpecified { get { return _feature_type != null; } set { if (value == (_feature_type == null)) _feature_type = value ? this.feature_type : (uint?)null; } }

    private bool ShouldSerializefeature_type() { return feature_typeSpecified; }
    private void Resetfeature_type() { feature_typeSpecified = false; }

    /// <summary>
    /// A repeated field with no IsRequired. An empty list writes nothing, and each entry is written
    /// as its own embedded LicenseServerUsage message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"server_counts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LicenseServerUsage> server_counts
    {
      get { return _server_counts; }
    }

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
namespace Pb.CmnSys.Licensing
{
  [Serializable()]
  [global::ProtoBuf.ProtoContract(Name=@"IntegrationFeature")]
  public class IntegrationFeature : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Null means unset. The getter turns that into "", and identifierSpecified distinguishes it
    /// from an explicit empty string.
    /// </summary>
    private string _identifier;

    /// <summary>
    /// Null means no version is present, and protobuf-net writes nothing for it.
    /// </summary>
    private global::Pb.Eagle.Version _version = null;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"identifier", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string identifier
    {
      get { return _identifier ?? ""; }
      set { _identifier = value; OnPropertyChanged("identifier"); }
    }

    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool identifierSpecified { get { return null != _identifier; } set { if (value == (null == _identifier)) _identifier = value ? this.identifier : (string)null; } }

    private bool ShouldSerializeidentifier() { return identifierSpecified; }
    private void Resetidentifier() { identifierSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Eagle.Version version
    {
      get { return _version; }
      // The Version instance is stored by reference, so changes made to it later raise no
      // PropertyChanged here.
      set { _version = value; OnPropertyChanged("version"); }
    }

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
