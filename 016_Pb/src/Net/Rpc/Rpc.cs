/*
 * Declares the protobuf-net contracts for RPC request and response headers, plus an error record
 * nested in the response header. ReqHdr names a call target through domain, service, method and
 * version fields, numbers it with seq, and carries source and destination identifiers as opaque
 * byte arrays. RspHdr carries its own seq, flags, an optional ApplicationError and source
 * identifiers. Every scalar, string and byte-array field follows one pattern: a nullable backing
 * field records presence, the getter substitutes a default, a Specified flag exposes and edits
 * presence, and name-matched ShouldSerialize and Reset methods let absent fields be skipped. Each
 * class also keeps unknown fields in an extension object and raises PropertyChanged from its
 * public setters.
 */
namespace Pb.Net.Rpc {
  
  /// <summary>
  /// Has twelve optional fields with tags 1 to 12. These numbers are the wire tags, so changing one
  /// makes existing encoded data land in a different field or be kept as an unknown field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqHdr")]
  public class ReqHdr : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    public ReqHdr() {}
    
    /// <summary>
    /// The string fields domain, service and method share one rule: null means absent, and the
    /// getter returns an empty string for it. Callers therefore need domainSpecified to tell an
    /// unset domain from an explicitly empty one, which is present and gets written.
    /// </summary>
    private string _domain;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"domain", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string domain
    {
      get { return _domain ?? ""; }
      set { _domain = value; OnPropertyChanged("domain"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool domainSpecified
    {
      get { return _domain != null; }
      // Changes presence only when the requested state differs from the current one. Setting true
      // on an unset domain stores an empty string, which is then written as a present, zero-length
      // field. Setting false drops the stored text. Neither branch raises PropertyChanged, because
      // both bypass the domain setter.
      set { if (value == (_domain == null)) _domain = value ? this.domain : (string)null; }
    }
    /// <summary>
    /// These name-matched hooks are what serializers and the ComponentModel property system look
    /// up. Both go through domainSpecified, so writing tag 1 depends only on whether _domain is
    /// null.
    /// </summary>
    private bool ShouldSerializedomain() { return domainSpecified; }
    private void Resetdomain() { domainSpecified = false; }

    private string _service;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"service", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string service
    {
      get { return _service ?? ""; }
      set { _service = value; OnPropertyChanged("service"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool serviceSpecified
    {
      get { return _service != null; }
      set { if (value == (_service == null)) _service = value ? this.service : (string)null; }
    }
    private bool ShouldSerializeservice() { return serviceSpecified; }
    private void Resetservice() { serviceSpecified = false; }

    /// <summary>
    /// TwosComplement on an unsigned value means plain varint encoding. For example, version 300
    /// takes two bytes on the wire, and 0 is still written when versionSpecified is true.
    /// </summary>
    private uint? _version;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint version
    {
      get { return _version ?? default(uint); }
      set { _version = value; OnPropertyChanged("version"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool versionSpecified
    {
      get { return _version != null; }
      set { if (value == (_version == null)) _version = value ? this.version : (uint?)null; }
    }
    private bool ShouldSerializeversion() { return versionSpecified; }
    private void Resetversion() { versionSpecified = false; }

    /// <summary>
    /// Stored and encoded the same way as version. Nothing in this class compares the two values or
    /// checks that minVersion is not above version.
    /// </summary>
    private uint? _minVersion;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"minVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint minVersion
    {
      get { return _minVersion ?? default(uint); }
      set { _minVersion = value; OnPropertyChanged("minVersion"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool minVersionSpecified
    {
      get { return _minVersion != null; }
      set { if (value == (_minVersion == null)) _minVersion = value ? this.minVersion : (uint?)null; }
    }
    private bool ShouldSerializeminVersion() { return minVersionSpecified; }
    private void ResetminVersion() { minVersionSpecified = false; }

    private string _method;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"method", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string method
    {
      get { return _method ?? ""; }
      set { _method = value; OnPropertyChanged("method"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool methodSpecified
    {
      get { return _method != null; }
      set { if (value == (_method == null)) _method = value ? this.method : (string)null; }
    }
    private bool ShouldSerializemethod() { return methodSpecified; }
    private void Resetmethod() { methodSpecified = false; }

    /// <summary>
    /// The sequence number sits at tag 6 here. An unset seq reads as 0, so a receiver must use
    /// seqSpecified to tell a missing sequence from sequence 0.
    /// </summary>
    private uint? _seq;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint seq
    {
      get { return _seq ?? default(uint); }
      set { _seq = value; OnPropertyChanged("seq"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool seqSpecified
    {
      get { return _seq != null; }
      set { if (value == (_seq == null)) _seq = value ? this.seq : (uint?)null; }
    }
    private bool ShouldSerializeseq() { return seqSpecified; }
    private void Resetseq() { seqSpecified = false; }

    /// <summary>
    /// The byte-array fields, source through destSession, are held by reference: the setter keeps
    /// the caller's array and the getter hands back that same array. Later edits to the array
    /// therefore change what this header serializes. When unset, these getters return null, not an
    /// empty array.
    /// </summary>
    private byte[] _source;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"source", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] source
    {
      get { return _source ?? null; }
      set { _source = value; OnPropertyChanged("source"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sourceSpecified
    {
      get { return _source != null; }
      // Setting sourceSpecified true on an unset field stores null again, because the getter also
      // returns null, so the flag stays false. Only assigning an array, even an empty one, makes
      // source present.
      set { if (value == (_source == null)) _source = value ? this.source : (byte[])null; }
    }
    private bool ShouldSerializesource() { return sourceSpecified; }
    private void Resetsource() { sourceSpecified = false; }

    private byte[] _sourceGroup;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"sourceGroup", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] sourceGroup
    {
      get { return _sourceGroup ?? null; }
      set { _sourceGroup = value; OnPropertyChanged("sourceGroup"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sourceGroupSpecified
    {
      get { return _sourceGroup != null; }
      set { if (value == (_sourceGroup == null)) _sourceGroup = value ? this.sourceGroup : (byte[])null; }
    }
    private bool ShouldSerializesourceGroup() { return sourceGroupSpecified; }
    private void ResetsourceGroup() { sourceGroupSpecified = false; }

    private byte[] _sourceSession;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"sourceSession", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] sourceSession
    {
      get { return _sourceSession ?? null; }
      set { _sourceSession = value; OnPropertyChanged("sourceSession"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sourceSessionSpecified
    {
      get { return _sourceSession != null; }
      set { if (value == (_sourceSession == null)) _sourceSession = value ? this.sourceSession : (byte[])null; }
    }
    private bool ShouldSerializesourceSession() { return sourceSessionSpecified; }
    private void ResetsourceSession() { sourceSessionSpecified = false; }

    /// <summary>
    /// dest, destGroup and destSession mirror the three source fields at tags 10 to 12, with the
    /// same presence handling. An empty array counts as present and is written as a zero-length
    /// field.
    /// </summary>
    private byte[] _dest;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"dest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] dest
    {
      get { return _dest ?? null; }
      set { _dest = value; OnPropertyChanged("dest"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool destSpecified
    {
      get { return _dest != null; }
      set { if (value == (_dest == null)) _dest = value ? this.dest : (byte[])null; }
    }
    private bool ShouldSerializedest() { return destSpecified; }
    private void Resetdest() { destSpecified = false; }

    private byte[] _destGroup;
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"destGroup", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] destGroup
    {
      get { return _destGroup ?? null; }
      set { _destGroup = value; OnPropertyChanged("destGroup"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool destGroupSpecified
    {
      get { return _destGroup != null; }
      set { if (value == (_destGroup == null)) _destGroup = value ? this.destGroup : (byte[])null; }
    }
    private bool ShouldSerializedestGroup() { return destGroupSpecified; }
    private void ResetdestGroup() { destGroupSpecified = false; }

    private byte[] _destSession;
    [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"destSession", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] destSession
    {
      get { return _destSession ?? null; }
      set { _destSession = value; OnPropertyChanged("destSession"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool destSessionSpecified
    {
      get { return _destSession != null; }
      set { if (value == (_destSession == null)) _destSession = value ? this.destSession : (byte[])null; }
    }
    private bool ShouldSerializedestSession() { return destSessionSpecified; }
    private void ResetdestSession() { destSessionSpecified = false; }

    /// <summary>
    /// Protobuf-net's Extensible helper creates this object on demand when createIfMissing is true
    /// and leaves it null otherwise. It holds fields whose tags this class does not declare, so
    /// they are written back on the next serialize.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Raised on every public property assignment, including one that stores the same value, and
    /// never from the Specified setters. It passes the property name as spelled in the class, for
    /// example "seq".
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

  }
  
  /// <summary>
  /// Error record carried in RspHdr.application_error. Both of its fields are optional and use the
  /// same presence pattern as the headers.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ApplicationError")]
  public class ApplicationError : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    public ApplicationError() {}
    
    /// <summary>
    /// A signed code in TwosComplement format, so a negative error_code is encoded as a ten-byte
    /// varint, while a positive code such as 404 takes two bytes.
    /// </summary>
    private int? _error_code;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int error_code
    {
      get { return _error_code ?? default(int); }
      set { _error_code = value; OnPropertyChanged("error_code"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool error_codeSpecified
    {
      get { return _error_code != null; }
      set { if (value == (_error_code == null)) _error_code = value ? this.error_code : (int?)null; }
    }
    private bool ShouldSerializeerror_code() { return error_codeSpecified; }
    private void Reseterror_code() { error_codeSpecified = false; }

    /// <summary>
    /// An unset reason reads as an empty string, the same as an explicitly empty one; only
    /// error_reasonSpecified tells them apart.
    /// </summary>
    private string _error_reason;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"error_reason", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string error_reason
    {
      get { return _error_reason ?? ""; }
      set { _error_reason = value; OnPropertyChanged("error_reason"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool error_reasonSpecified
    {
      get { return _error_reason != null; }
      set { if (value == (_error_reason == null)) _error_reason = value ? this.error_reason : (string)null; }
    }
    private bool ShouldSerializeerror_reason() { return error_reasonSpecified; }
    private void Reseterror_reason() { error_reasonSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

  }
  
  /// <summary>
  /// The response header has six tags, numbered independently of ReqHdr: seq is tag 1 here but tag
  /// 6 in the request, and source is tag 4 here but tag 7 there.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RspHdr")]
  public class RspHdr : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    public RspHdr() {}
    
    private uint? _seq;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint seq
    {
      get { return _seq ?? default(uint); }
      set { _seq = value; OnPropertyChanged("seq"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool seqSpecified
    {
      get { return _seq != null; }
      set { if (value == (_seq == null)) _seq = value ? this.seq : (uint?)null; }
    }
    private bool ShouldSerializeseq() { return seqSpecified; }
    private void Resetseq() { seqSpecified = false; }

    /// <summary>
    /// flags is an opaque byte array with the same rules as the address fields: it is held by
    /// reference and null means absent. This class defines no bit layout for it.
    /// </summary>
    private byte[] _flags;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"flags", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] flags
    {
      get { return _flags ?? null; }
      set { _flags = value; OnPropertyChanged("flags"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool flagsSpecified
    {
      get { return _flags != null; }
      set { if (value == (_flags == null)) _flags = value ? this.flags : (byte[])null; }
    }
    private bool ShouldSerializeflags() { return flagsSpecified; }
    private void Resetflags() { flagsSpecified = false; }

    /// <summary>
    /// A nested message at tag 3 with no Specified flag, so presence is simply whether the
    /// reference is non-null. DefaultValue(null) marks null as the default for tools that honour
    /// that attribute. An ApplicationError whose own fields are all unset is still present and is
    /// written as an empty nested message.
    /// </summary>
    private global::Pb.Net.Rpc.ApplicationError _application_error = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"application_error", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Net.Rpc.ApplicationError application_error
    {
      get { return _application_error; }
      set { _application_error = value; OnPropertyChanged("application_error"); }
    }

    /// <summary>
    /// The three source fields reuse the request header's names but sit at tags 4 to 6. This class
    /// has no dest fields.
    /// </summary>
    private byte[] _source;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"source", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] source
    {
      get { return _source ?? null; }
      set { _source = value; OnPropertyChanged("source"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sourceSpecified
    {
      get { return _source != null; }
      set { if (value == (_source == null)) _source = value ? this.source : (byte[])null; }
    }
    private bool ShouldSerializesource() { return sourceSpecified; }
    private void Resetsource() { sourceSpecified = false; }

    private byte[] _sourceGroup;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"sourceGroup", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] sourceGroup
    {
      get { return _sourceGroup ?? null; }
      set { _sourceGroup = value; OnPropertyChanged("sourceGroup"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sourceGroupSpecified
    {
      get { return _sourceGroup != null; }
      set { if (value == (_sourceGroup == null)) _sourceGroup = value ? this.sourceGroup : (byte[])null; }
    }
    private bool ShouldSerializesourceGroup() { return sourceGroupSpecified; }
    private void ResetsourceGroup() { sourceGroupSpecified = false; }

    private byte[] _sourceSession;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"sourceSession", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] sourceSession
    {
      get { return _sourceSession ?? null; }
      set { _sourceSession = value; OnPropertyChanged("sourceSession"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sourceSessionSpecified
    {
      get { return _sourceSession != null; }
      set { if (value == (_sourceSession == null)) _sourceSession = value ? this.sourceSession : (byte[])null; }
    }
    private bool ShouldSerializesourceSession() { return sourceSessionSpecified; }
    private void ResetsourceSession() { sourceSessionSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

  }
  
}
