/*
 * Defines protobuf-net message contracts for face records. An IdentityFace carries a face Gid,
 * enum-valued confidence, priority, detection quality and status, several text fields, long-valued
 * dates and expiry, creator and modifier Gids, and a repeated status_map whose
 * IdentityFaceStatusMap entries pair a server Gid with a status. Scalar and enum fields use
 * nullable backing fields so that absence differs from a default: enum getters fall back to their
 * UNKNOWN member, numbers to zero and strings to empty. Gid-typed fields have no Specified pair
 * and are absent when null. Setters notify through PropertyChanged, and unknown wire fields are
 * kept in an extension object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace Pb.CmnSys.IdentityWatch
{
  /// <summary>
  /// All sixteen fields are optional, and their numbers must stay fixed because the number, not the
  /// property name, identifies each field on the wire.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"IdentityFace")]
  public class IdentityFace : IExtensible, INotifyPropertyChanged
  {
    public IdentityFace() {}
    
    /// <summary>
    /// A Gid message reference; null means absent, and DefaultValue(null) keeps a null out of the
    /// output.
    /// </summary>
    private Pb.CmnSys.Gid _face_gid;
    [ProtoMember(1, IsRequired = false, Name=@"face_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Gid face_gid
    {
      get { return _face_gid; }
      set { _face_gid = value; OnPropertyChanged("face_gid"); }
    }

    /// <summary>
    /// On the wire the enum is its underlying integer written as a varint; if a read finds no field
    /// 2, the field stays null and the getter reports IDENTITY_WATCH_CONFIDENCE_UNKNOWN.
    /// </summary>
    private Pb.CmnSys.IdentityWatch.IdentityWatchMatchConfidence? _confidence;
    [ProtoMember(2, IsRequired = false, Name=@"confidence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.CmnSys.IdentityWatch.IdentityWatchMatchConfidence confidence
    {
      get { return _confidence??IdentityWatchMatchConfidence.IDENTITY_WATCH_CONFIDENCE_UNKNOWN; }
      set { _confidence = value; OnPropertyChanged("confidence"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool confidenceSpecified
    {
      get { return _confidence != null; }
      // Setting true on an absent field stores IDENTITY_WATCH_CONFIDENCE_UNKNOWN explicitly, so
      // that value will then be written; false clears a present value. Neither branch raises
      // PropertyChanged.
      set { if (value == (_confidence == null))_confidence = value ? this.confidence : (Pb.CmnSys.IdentityWatch.IdentityWatchMatchConfidence?)null; }
    }
    private bool ShouldSerializeconfidence() { return confidenceSpecified; }
    /// <summary>
    /// The serializer omits field 2 whenever this returns false, so an absent confidence is never
    /// sent as UNKNOWN.
    /// </summary>
    private void Resetconfidence() { confidenceSpecified = false; }

    private Pb.CmnSys.IdentityWatch.IdentityWatchMatchPriority? _priority;
    [ProtoMember(3, IsRequired = false, Name=@"priority", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.CmnSys.IdentityWatch.IdentityWatchMatchPriority priority
    {
      // Same fallback rule as confidence: an unset priority reads as
      // IDENTITY_WATCH_PRIORITY_UNKNOWN, so check prioritySpecified rather than the value to
      // detect it.
      get { return _priority??IdentityWatchMatchPriority.IDENTITY_WATCH_PRIORITY_UNKNOWN; }
      set { _priority = value; OnPropertyChanged("priority"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool prioritySpecified
    {
      get { return _priority != null; }
      set { if (value == (_priority == null))_priority = value ? this.priority : (Pb.CmnSys.IdentityWatch.IdentityWatchMatchPriority?)null; }
    }
    private bool ShouldSerializepriority() { return prioritySpecified; }
    private void Resetpriority() { prioritySpecified = false; }

    private string _name;
    [ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      // Absent reads as an empty string, so only nameSpecified shows whether a name was actually
      // sent.
      get { return _name ?? ""; }
      set { _name = value; OnPropertyChanged("name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified
    {
      get { return _name != null; }
      set { if (value == (_name == null))_name = value ? this.name : null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    private string _description;
    [ProtoMember(5, IsRequired = false, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string description
    {
      get { return _description ?? ""; }
      set { _description = value; OnPropertyChanged("description"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool descriptionSpecified
    {
      get { return _description != null; }
      set { if (value == (_description == null))_description = value ? this.description : null; }
    }
    private bool ShouldSerializedescription() { return descriptionSpecified; }
    private void Resetdescription() { descriptionSpecified = false; }

    /// <summary>
    /// A signed long written as a plain varint: non-negative values use as few bytes as they need,
    /// but any negative value takes ten. Absence reads as 0, so an expiry of 0 and no expiry look
    /// alike unless expirySpecified is checked.
    /// </summary>
    private long? _expiry;
    [ProtoMember(6, IsRequired = false, Name=@"expiry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long expiry
    {
      get { return _expiry??default(long); }
      set { _expiry = value; OnPropertyChanged("expiry"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool expirySpecified
    {
      get { return _expiry != null; }
      set { if (value == (_expiry == null))_expiry = value ? this.expiry : (long?)null; }
    }
    private bool ShouldSerializeexpiry() { return expirySpecified; }
    private void Resetexpiry() { expirySpecified = false; }

    private Pb.CmnSys.IdentityWatch.IdentityWatchDetectionQuality? _detection_quality;
    [ProtoMember(7, IsRequired = false, Name=@"detection_quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.CmnSys.IdentityWatch.IdentityWatchDetectionQuality detection_quality
    {
      // Absent reads as IDENTITY_WATCH_DETECTION_UNKNOWN.
      get { return _detection_quality??IdentityWatchDetectionQuality.IDENTITY_WATCH_DETECTION_UNKNOWN; }
      set { _detection_quality = value; OnPropertyChanged("detection_quality"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool detection_qualitySpecified
    {
      get { return _detection_quality != null; }
      set { if (value == (_detection_quality == null))_detection_quality = value ? this.detection_quality : (Pb.CmnSys.IdentityWatch.IdentityWatchDetectionQuality?)null; }
    }
    private bool ShouldSerializedetection_quality() { return detection_qualitySpecified; }
    private void Resetdetection_quality() { detection_qualitySpecified = false; }

    /// <summary>
    /// creation_date and last_modified_date use the same long encoding and zero fallback as expiry;
    /// nothing here keeps last_modified_date at or after creation_date.
    /// </summary>
    private long? _creation_date;
    [ProtoMember(8, IsRequired = false, Name=@"creation_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long creation_date
    {
      get { return _creation_date??default(long); }
      set { _creation_date = value; OnPropertyChanged("creation_date"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool creation_dateSpecified
    {
      get { return _creation_date != null; }
      set { if (value == (_creation_date == null))_creation_date = value ? this.creation_date : (long?)null; }
    }
    private bool ShouldSerializecreation_date() { return creation_dateSpecified; }
    private void Resetcreation_date() { creation_dateSpecified = false; }

    private long? _last_modified_date;
    [ProtoMember(9, IsRequired = false, Name=@"last_modified_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long last_modified_date
    {
      get { return _last_modified_date??default(long); }
      set { _last_modified_date = value; OnPropertyChanged("last_modified_date"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool last_modified_dateSpecified
    {
      get { return _last_modified_date != null; }
      set { if (value == (_last_modified_date == null))_last_modified_date = value ? this.last_modified_date : (long?)null; }
    }
    private bool ShouldSerializelast_modified_date() { return last_modified_dateSpecified; }
    private void Resetlast_modified_date() { last_modified_dateSpecified = false; }

    /// <summary>
    /// Same empty-string fallback as name; the class does not keep creator_name and creator_gid
    /// consistent with each other.
    /// </summary>
    private string _creator_name;
    [ProtoMember(10, IsRequired = false, Name=@"creator_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string creator_name
    {
      get { return _creator_name ?? ""; }
      set { _creator_name = value; OnPropertyChanged("creator_name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool creator_nameSpecified
    {
      get { return _creator_name != null; }
      set { if (value == (_creator_name == null))_creator_name = value ? this.creator_name : null; }
    }
    private bool ShouldSerializecreator_name() { return creator_nameSpecified; }
    private void Resetcreator_name() { creator_nameSpecified = false; }

    private string _modifier_name;
    [ProtoMember(11, IsRequired = false, Name=@"modifier_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string modifier_name
    {
      get { return _modifier_name ?? ""; }
      set { _modifier_name = value; OnPropertyChanged("modifier_name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool modifier_nameSpecified
    {
      get { return _modifier_name != null; }
      set { if (value == (_modifier_name == null))_modifier_name = value ? this.modifier_name : null; }
    }
    private bool ShouldSerializemodifier_name() { return modifier_nameSpecified; }
    private void Resetmodifier_name() { modifier_nameSpecified = false; }

    /// <summary>
    /// creator_gid and modifier_gid, like face_gid, have no Specified pair, so assign null to clear
    /// them.
    /// </summary>
    private Pb.CmnSys.Gid _creator_gid;
    [ProtoMember(12, IsRequired = false, Name=@"creator_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Gid creator_gid
    {
      get { return _creator_gid; }
      set { _creator_gid = value; OnPropertyChanged("creator_gid"); }
    }

    private Pb.CmnSys.Gid _modifier_gid;
    [ProtoMember(13, IsRequired = false, Name=@"modifier_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Gid modifier_gid
    {
      get { return _modifier_gid; }
      set { _modifier_gid = value; OnPropertyChanged("modifier_gid"); }
    }

    /// <summary>
    /// Marked obsolete, but it is still field 14 and protobuf-net still reads and writes it;
    /// status_map also carries a status for each server Gid.
    /// </summary>
    private Pb.CmnSys.IdentityWatch.IdentityWatchStatus? _status;
    [global::System.ObsoleteAttribute]
    [ProtoMember(14, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.CmnSys.IdentityWatch.IdentityWatchStatus status
    {
      get { return _status??IdentityWatchStatus.IDENTITY_WATCH_STATUS_UNKNOWN; }
      set { _status = value; OnPropertyChanged("status"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool statusSpecified
    {
      get { return _status != null; }
      set { if (value == (_status == null))_status = value ? this.status : (Pb.CmnSys.IdentityWatch.IdentityWatchStatus?)null; }
    }
    private bool ShouldSerializestatus() { return statusSpecified; }
    private void Resetstatus() { statusSpecified = false; }

    /// <summary>
    /// A plain int, not an enum like detection_quality; absent reads as 0, and negative values take
    /// ten bytes as varints.
    /// </summary>
    private int? _quality;
    [ProtoMember(15, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int quality
    {
      get { return _quality??default(int); }
      set { _quality = value; OnPropertyChanged("quality"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool qualitySpecified
    {
      get { return _quality != null; }
      set { if (value == (_quality == null))_quality = value ? this.quality : (int?)null; }
    }
    private bool ShouldSerializequality() { return qualitySpecified; }
    private void Resetquality() { qualitySpecified = false; }

    /// <summary>
    /// A readonly, get-only list: deserialization appends each field-16 record to it, an empty list
    /// writes nothing, and changes to its contents raise no PropertyChanged. Nothing stops two
    /// entries from naming the same server_gid.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.IdentityWatch.IdentityFaceStatusMap> _status_map = new global::System.Collections.Generic.List<Pb.CmnSys.IdentityWatch.IdentityFaceStatusMap>();
    [ProtoMember(16, Name=@"status_map", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Pb.CmnSys.IdentityWatch.IdentityFaceStatusMap> status_map
    {
      get { return _status_map; }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // The local copy guards against a handler being removed on another thread between the null
      // check and the call.
      var handler = PropertyChanged;
      if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Lazily created store for fields with undeclared numbers, so they round-trip through a read
    /// and a later write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Pairs a server Gid with a status; a null server_gid is allowed and is simply left out of the
  /// output.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"IdentityFaceStatusMap")]
  public class IdentityFaceStatusMap : IExtensible, INotifyPropertyChanged
  {
    public IdentityFaceStatusMap() {}
    
    private Pb.CmnSys.Gid _server_gid;
    [ProtoMember(1, IsRequired = false, Name=@"server_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Gid server_gid
    {
      get { return _server_gid; }
      set { _server_gid = value; OnPropertyChanged("server_gid"); }
    }

    private Pb.CmnSys.IdentityWatch.IdentityWatchStatus? _status;
    [ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.CmnSys.IdentityWatch.IdentityWatchStatus status
    {
      // Absent reads as IDENTITY_WATCH_STATUS_UNKNOWN, the same fallback as the face-level status
      // field.
      get { return _status??IdentityWatchStatus.IDENTITY_WATCH_STATUS_UNKNOWN; }
      set { _status = value; OnPropertyChanged("status"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool statusSpecified
    {
      get { return _status != null; }
      // True on an absent field stores IDENTITY_WATCH_STATUS_UNKNOWN explicitly so it will be
      // written; false clears a present status without notifying.
      set { if (value == (_status == null))_status = value ? this.status : (Pb.CmnSys.IdentityWatch.IdentityWatchStatus?)null; }
    }
    private bool ShouldSerializestatus() { return statusSpecified; }
    private void Resetstatus() { statusSpecified = false; }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
