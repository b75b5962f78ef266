/*
 * Defines two protobuf-net message contracts, a single watch entry and a list of such entries, and
 * both raise INotifyPropertyChanged from their value setters. Most scalar fields sit in a nullable
 * backing field, so "absent" and "present with the default value" stay distinct. The public getter
 * substitutes a default, the matching Specified flag reports presence, and the ShouldSerialize and
 * Reset methods let protobuf-net and ComponentModel skip or clear absent fields. Gid and other
 * message-typed fields use plain null for absence. Each class also keeps an extension store, so
 * wire fields it does not declare survive a read and can be written back.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Pb.CmnSys.IdentityWatch
{
	/// <summary>
	/// This message defines a single watched entry.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IdentityWatch")]
	public class IdentityWatch : IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// Null means the field is absent, so protobuf-net writes nothing for it. There is no
		/// Specified flag here, so callers must null-check gid themselves.
		/// </summary>
		private Gid _gid;
		/// <summary>
		/// Unique identifier for this watch entry.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Gid gid { get { return _gid; } set { _gid = value; OnPropertyChanged("gid"); }}

        /// <summary>
        /// Nullable backing field: null means field 2 was never set or read, which is distinct from
        /// an explicitly stored IDENTITY_WATCH_CONFIDENCE_UNKNOWN.
        /// </summary>
        private IdentityWatchMatchConfidence? _confidence;
        /// <summary>
        /// The confidence level associated with the match entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"confidence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public IdentityWatchMatchConfidence confidence
        {
            // Reading never reveals absence: a missing value reads as
            // IDENTITY_WATCH_CONFIDENCE_UNKNOWN, so use confidenceSpecified to tell the two cases
            // apart.
            get => _confidence ?? IdentityWatchMatchConfidence.IDENTITY_WATCH_CONFIDENCE_UNKNOWN;
            // Any assignment, even of the UNKNOWN value, makes the field present, so it is
            // serialized from then on. The change event fires even when the new value equals the
            // old one.
            set { _confidence = value; OnPropertyChanged("confidence"); }
        }
        /// <summary>
        /// XmlIgnore keeps the presence flag from being written as an XML element of its own, and
        /// Browsable(false) hides it from property grids.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool confidenceSpecified
        {
            get => _confidence != null;
            // Acts only when the requested state differs from the current one. With _confidence
            // null, setting true stores this.confidence, which is UNKNOWN, so the field becomes
            // present with its default; setting false on a present field nulls it. Setting true on
            // a field that is already present keeps its value. Unlike the value setter, this
            // setter raises no PropertyChanged.
            set { if (value == (_confidence == null)) _confidence = value ? this.confidence : (IdentityWatchMatchConfidence?)null; }
        }
        /// <summary>
        /// protobuf-net and ComponentModel find this method through the ShouldSerialize naming
        /// convention, so an absent confidence is not written. The method name must match the
        /// property name exactly or it is ignored.
        /// </summary>
        private bool ShouldSerializeconfidence() => confidenceSpecified;
        /// <summary>
        /// Found through the Reset naming convention; it clears presence rather than storing the
        /// UNKNOWN value.
        /// </summary>
        private void Resetconfidence() => confidenceSpecified = false;

        /// <summary>
        /// Same presence pattern as confidence: a null backing field means absent, and the getter
        /// falls back to IDENTITY_WATCH_PRIORITY_UNKNOWN.
        /// </summary>
        private IdentityWatchMatchPriority? _priority;
        /// <summary>
        /// The priority associated with the match entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"priority", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public IdentityWatchMatchPriority priority
        {
            get => _priority ?? IdentityWatchMatchPriority.IDENTITY_WATCH_PRIORITY_UNKNOWN;
            set { _priority = value; OnPropertyChanged("priority"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool prioritySpecified
        {
            get => _priority != null;
            set { if (value == (_priority == null)) _priority = value ? this.priority : (IdentityWatchMatchPriority?)null; }
        }
        private bool ShouldSerializepriority() => prioritySpecified;
        private void Resetpriority() => prioritySpecified = false;

        /// <summary>
        /// For strings, the null backing value also marks presence. Assigning null through the
        /// setter makes name absent again, while assigning an empty string keeps it present and
        /// serializes it.
        /// </summary>
        private string _name;
        /// <summary>
        /// The name associated with the watched person.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            // Callers never see null: an absent name reads as an empty string.
            get => _name ?? "";
            set { _name = value; OnPropertyChanged("name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nameSpecified
        {
            get => _name != null;
            set { if (value == (_name == null)) _name = value ? this.name : (string)null; }
        }
        private bool ShouldSerializename() => nameSpecified;
        private void Resetname() => nameSpecified = false;

        private string _description;
        /// <summary>
        /// The description associated with the match entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string description
        {
            get => _description ?? "";
            set { _description = value; OnPropertyChanged("description"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool descriptionSpecified
        {
            get => _description != null;
            set { if (value == (_description == null)) _description = value ? this.description : (string)null; }
        }
        private bool ShouldSerializedescription() => descriptionSpecified;
        private void Resetdescription() => descriptionSpecified = false;

        /// <summary>
        /// A 64-bit integer that can also be absent; the code attaches no unit or epoch to it.
        /// TwosComplement writes it as a plain varint, so a negative value takes ten bytes on the
        /// wire.
        /// </summary>
        private long? _expiry;
        /// <summary>
        /// When this entry will expire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"expiry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long expiry
        {
            // An absent expiry reads as 0, which looks the same as a stored 0 unless
            // expirySpecified is checked.
            get => _expiry ?? default(long);
            set { _expiry = value; OnPropertyChanged("expiry"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool expirySpecified
        {
            get => _expiry != null;
            set { if (value == (_expiry == null)) _expiry = value ? this.expiry : (long?)null; }
        }
        private bool ShouldSerializeexpiry() => expirySpecified;
        private void Resetexpiry() => expirySpecified = false;

        private IdentityWatchDetectionQuality? _detection_quality;
        /// <summary>
        /// The detection quality associated with the match entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"detection_quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public IdentityWatchDetectionQuality detection_quality
        {
            get => _detection_quality ?? IdentityWatchDetectionQuality.IDENTITY_WATCH_DETECTION_UNKNOWN;
            set { _detection_quality = value; OnPropertyChanged("detection_quality"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool detection_qualitySpecified
        {
            get => _detection_quality != null;
            set { if (value == (_detection_quality == null)) _detection_quality = value ? this.detection_quality : (IdentityWatchDetectionQuality?)null; }
        }
        private bool ShouldSerializedetection_quality() => detection_qualitySpecified;
        private void Resetdetection_quality() => detection_qualitySpecified = false;

        /// <summary>
        /// The Obsolete attribute makes code that uses this property get a warning. The field still
        /// carries ProtoMember 8, so it is read and written like the others and its tag stays
        /// taken.
        /// </summary>
        private string _image_contents_deprecated;
        /// <summary>
        /// The encoded identity image.
        /// </summary>
        [global::System.ObsoleteAttribute]
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"image_contents_deprecated", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string image_contents_deprecated
        {
            get => _image_contents_deprecated ?? "";
            set { _image_contents_deprecated = value; OnPropertyChanged("image_contents_deprecated"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool image_contents_deprecatedSpecified
        {
            get => _image_contents_deprecated != null;
            set { if (value == (_image_contents_deprecated == null)) _image_contents_deprecated = value ? this.image_contents_deprecated : (string)null; }
        }
        private bool ShouldSerializeimage_contents_deprecated() => image_contents_deprecatedSpecified;
        private void Resetimage_contents_deprecated() => image_contents_deprecatedSpecified = false;

        /// <summary>
        /// FixedSize encodes this float as a four-byte fixed field rather than a varint. An absent
        /// value reads as 0.0, so check confidence_floatSpecified before trusting a zero.
        /// </summary>
        private float? _confidence_float;
        /// <summary>
        /// The floating point confidence, for more precise values than the enum.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"confidence_float", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float confidence_float
        {
            get => _confidence_float ?? default(float);
            set { _confidence_float = value; OnPropertyChanged("confidence_float"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool confidence_floatSpecified
        {
            get => _confidence_float != null;
            set { if (value == (_confidence_float == null)) _confidence_float = value ? this.confidence_float : (float?)null; }
        }
        private bool ShouldSerializeconfidence_float() => confidence_floatSpecified;
        private void Resetconfidence_float() => confidence_floatSpecified = false;

        /// <summary>
        /// Null means no face gid; like gid, this field has no Specified flag and is written only
        /// when non-null.
        /// </summary>
        private Gid _face_gid;
        /// <summary>
        /// Gid of the face
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"face_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid face_gid { get { return _face_gid; } set { _face_gid = value; OnPropertyChanged("face_gid"); }}

        /// <summary>
        /// creation_date and last_modified_date use the same nullable long pattern as expiry. The
        /// class never sets either one itself, so callers must fill them.
        /// </summary>
        private long? _creation_date;
        /// <summary>
        /// Creation date
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"creation_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long creation_date
        {
            get => _creation_date ?? default(long);
            set { _creation_date = value; OnPropertyChanged("creation_date"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool creation_dateSpecified
        {
            get => _creation_date != null;
            set { if (value == (_creation_date == null)) _creation_date = value ? this.creation_date : (long?)null; }
        }
        private bool ShouldSerializecreation_date() => creation_dateSpecified;
        private void Resetcreation_date() => creation_dateSpecified = false;

        private long? _last_modified_date;
        /// <summary>
        /// Last modified date
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"last_modified_date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long last_modified_date
        {
            get => _last_modified_date ?? default(long);
            set { _last_modified_date = value; OnPropertyChanged("last_modified_date"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool last_modified_dateSpecified
        {
            get => _last_modified_date != null;
            set { if (value == (_last_modified_date == null)) _last_modified_date = value ? this.last_modified_date : (long?)null; }
        }
        private bool ShouldSerializelast_modified_date() => last_modified_dateSpecified;
        private void Resetlast_modified_date() => last_modified_dateSpecified = false;

        /// <summary>
        /// creator_name and modifier_name follow the string pattern of name: null is absent and
        /// reads as an empty string.
        /// </summary>
        private string _creator_name;
        /// <summary>
        /// Creator name (user name of creator)
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"creator_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string creator_name
        {
            get => _creator_name ?? "";
            set { _creator_name = value; OnPropertyChanged("creator_name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool creator_nameSpecified
        {
            get => _creator_name != null;
            set { if (value == (_creator_name == null)) _creator_name = value ? this.creator_name : (string)null; }
        }
        private bool ShouldSerializecreator_name() => creator_nameSpecified;
        private void Resetcreator_name() => creator_nameSpecified = false;

        private string _modifier_name;
        /// <summary>
        /// Modifier name (user name of modifier)
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"modifier_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string modifier_name
        {
            get => _modifier_name ?? "";
            set { _modifier_name = value; OnPropertyChanged("modifier_name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool modifier_nameSpecified
        {
            get => _modifier_name != null;
            set { if (value == (_modifier_name == null)) _modifier_name = value ? this.modifier_name : (string)null; }
        }
        private bool ShouldSerializemodifier_name() => modifier_nameSpecified;
        private void Resetmodifier_name() => modifier_nameSpecified = false;

        /// <summary>
        /// creator_gid and modifier_gid are plain references like gid. The class does not check
        /// that they agree with creator_name or modifier_name.
        /// </summary>
        private Gid _creator_gid;
        /// <summary>
        /// Creator gid (gid of creator user)
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"creator_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid creator_gid { get { return _creator_gid; } set { _creator_gid = value; OnPropertyChanged("creator_gid"); }}

        private Gid _modifier_gid;
        /// <summary>
        /// Modifier gid (gid of modifier user)
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"modifier_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid modifier_gid { get { return _modifier_gid; } set { _modifier_gid = value; OnPropertyChanged("modifier_gid"); }}

        /// <summary>
        /// Same enum presence pattern; an absent status reads as IDENTITY_WATCH_STATUS_UNKNOWN.
        /// </summary>
        private IdentityWatchStatus? _status;
        /// <summary>
        /// The status of the match entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public IdentityWatchStatus status
        {
            get => _status ?? IdentityWatchStatus.IDENTITY_WATCH_STATUS_UNKNOWN;
            set { _status = value; OnPropertyChanged("status"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool statusSpecified
        {
            get => _status != null;
            set { if (value == (_status == null)) _status = value ? this.status : (IdentityWatchStatus?)null; }
        }
        private bool ShouldSerializestatus() => statusSpecified;
        private void Resetstatus() => statusSpecified = false;

        /// <summary>
        /// Every value setter in this class raises this event. The Specified setters and Reset
        /// methods do not, so observers miss presence changes made through them.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Protected and virtual, so a subclass can intercept or extend the notification for every
        /// property at once.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copies the delegate to a local, so a handler removed on another thread between the
            // null check and the call cannot cause a NullReferenceException.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Holds fields read from the wire that this contract does not declare, so they can be
        /// written back out. It stays null until the extension store is requested with
        /// createIfMissing.
        /// </summary>
        private IExtension extensionObject;
		/// <summary>
		/// Explicit implementation, reachable only through IExtensible.
		/// Extensible.GetExtensionObject creates the store on demand when createIfMissing is true
		/// and otherwise returns the current one, which may be null.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A named collection of watch entries with list-wide defaults. It uses the same presence
    /// pattern as IdentityWatch, and its field numbers 1 to 8 are independent of the entry's
    /// numbers.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"IdentityWatchList")]
    public class IdentityWatchList : IExtensible, INotifyPropertyChanged
    {
        private Gid _gid;
        /// <summary>
        /// Unique identifier for this watch list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid gid { get { return _gid; } set { _gid = value; OnPropertyChanged("gid"); }}

        /// <summary>
        /// Readonly with no setter, so the list is never null and protobuf-net adds decoded entries
        /// into it. Adding or removing entries raises no PropertyChanged.
        /// </summary>
        private readonly global::System.Collections.Generic.List<IdentityWatch> _watches = new global::System.Collections.Generic.List<IdentityWatch>();
        /// <summary>
        /// Watches in this list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"watches", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<IdentityWatch> watches
            => _watches;

        /// <summary>
        /// Same nullable enum pattern as IdentityWatch.confidence, tagged 3 in this contract.
        /// </summary>
        private IdentityWatchMatchConfidence? _confidence;
        /// <summary>
        /// Detection confidence level of the list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"confidence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public IdentityWatchMatchConfidence confidence
        {
            get => _confidence ?? IdentityWatchMatchConfidence.IDENTITY_WATCH_CONFIDENCE_UNKNOWN;
            set { _confidence = value; OnPropertyChanged("confidence"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool confidenceSpecified
        {
            get => _confidence != null;
            set { if (value == (_confidence == null)) _confidence = value ? this.confidence : (IdentityWatchMatchConfidence?)null; }
        }
        private bool ShouldSerializeconfidence() => confidenceSpecified;
        private void Resetconfidence() => confidenceSpecified = false;

        /// <summary>
        /// Holds a default priority for new entries, but nothing in this class applies it to the
        /// entries. An absent value reads as IDENTITY_WATCH_PRIORITY_UNKNOWN.
        /// </summary>
        private IdentityWatchMatchPriority? _default_priority;
        /// <summary>
        /// Default priority for entries added to this list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"default_priority", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public IdentityWatchMatchPriority default_priority
        {
            get => _default_priority ?? IdentityWatchMatchPriority.IDENTITY_WATCH_PRIORITY_UNKNOWN;
            set { _default_priority = value; OnPropertyChanged("default_priority"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool default_prioritySpecified
        {
            get => _default_priority != null;
            set { if (value == (_default_priority == null)) _default_priority = value ? this.default_priority : (IdentityWatchMatchPriority?)null; }
        }
        private bool ShouldSerializedefault_priority() => default_prioritySpecified;
        private void Resetdefault_priority() => default_prioritySpecified = false;

        /// <summary>
        /// name and description follow the string pattern: null is absent, and a read returns an
        /// empty string.
        /// </summary>
        private string _name;
        /// <summary>
        /// Name of the watch list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get => _name ?? "";
            set { _name = value; OnPropertyChanged("name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nameSpecified
        {
            get => _name != null;
            set { if (value == (_name == null)) _name = value ? this.name : (string)null; }
        }
        private bool ShouldSerializename() => nameSpecified;
        private void Resetname() => nameSpecified = false;

        private string _description;
        /// <summary>
        /// Description of the watch list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string description
        {
            get => _description ?? "";
            set { _description = value; OnPropertyChanged("description"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool descriptionSpecified
        {
            get => _description != null;
            set { if (value == (_description == null)) _description = value ? this.description : (string)null; }
        }
        private bool ShouldSerializedescription() => descriptionSpecified;
        private void Resetdescription() => descriptionSpecified = false;

        /// <summary>
        /// A nested message rather than a scalar, so absence is plain null with no Specified flag.
        /// As with default_priority, this class does not apply it to the entries.
        /// </summary>
        private IdentityWatchExpiry _default_expiry;
        /// <summary>
        /// Default expiry for entries added to this list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"default_expiry", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public IdentityWatchExpiry default_expiry { get { return _default_expiry; } set { _default_expiry = value; OnPropertyChanged("default_expiry"); }}

        /// <summary>
        /// A separate repeated field kept alongside watches. The class does not keep it in step
        /// with the face_gid of each entry, so code that changes one list has to change the other
        /// itself if they are to match.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Gid> _face_gids = new global::System.Collections.Generic.List<Gid>();
        /// <summary>
        /// Face gids of the watches in the list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name=@"face_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Gid> face_gids
            => _face_gids;

        /// <summary>
        /// Raised only by the scalar and message setters. The two lists and the Specified setters
        /// change silently.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Same local copy of the delegate as in IdentityWatch, so an unsubscribe during the
            // call cannot cause a null dereference.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Store for undeclared wire fields, created lazily as in IdentityWatch.
        /// </summary>
        private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
