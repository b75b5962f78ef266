/*
 * Describes one group as a protocol buffer message: identity strings, lists of member and
 * dual-authorization group ids, privilege sets and several optional scalar settings. Strings and
 * scalars sit in nullable backing fields, so an unset field can be told apart from one set to its
 * default. The getters hide that difference by returning "" or the type default, and each
 * Specified flag exposes the real state. Message-typed members use null alone to mean absent, and
 * lists are always present but may be empty. Property setters raise PropertyChanged; Specified
 * setters, Reset methods and list edits do not.
 */
namespace Pb.CmnSys.Users
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Group")]
  public class Group : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// In these backing fields, null means never set or reset, and protobuf-net then skips writing
    /// that field.
    /// </summary>
    private Gid _group_gid;
    private string _name;
    private string _description;
    private string _domain;
    private string _sid;
    private GroupAttributes _attributes;
    private Privileges _privileges_defined;
    private Privileges _privileges_editable;
    private uint? _hierarchical_rank;
    private string _ldap_dn;
    private Gid _hierarchical_rank_gid;
    private string _ldap_groupid;
    private ulong? _minimum_password_strength;
    private bool? _dual_auth_enabled;
    private Gid _third_party_groupid;
    private bool? _totp_required;
    private string _ldap_base_dn;
    private bool? _emergency_override_enabled;

    /// <summary>
    /// The numbers on the ProtoMember attributes, not declaration order, identify each value on the
    /// wire. They are not contiguous, and changing one breaks reading data already encoded under
    /// the old number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"group_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid group_gid
    {
      get { return _group_gid; }
      set { _group_gid = value; OnPropertyChanged("group_gid"); }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      // Returns "" when unset, so callers cannot tell a missing name from an empty one without
      // nameSpecified.
      get { return _name ?? ""; }
      // Assigning null here clears the field just as Resetname does, but it also raises
      // PropertyChanged.
      set { _name = value; OnPropertyChanged("name"); }
    }
    /// <summary>
    /// XmlIgnore and Browsable(false) keep this presence flag out of XML output as its own element
    /// and out of property grids.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified
    {
      get { return _name != null; }
      // Acts only when the flag actually changes. False sets the field to null; true on an unset
      // field stores the "" read back through the getter, so the name becomes present but empty.
      // Example: with _name null, setting nameSpecified = true makes _name "" and
      // ShouldSerializename true. No PropertyChanged is raised.
      set { if (value == (_name == null)) _name = value ? this.name : (string)null; }
    }
    /// <summary>
    /// This method is private and is found by name through reflection; protobuf-net consults it so
    /// that a null name is not written.
    /// </summary>
    private bool ShouldSerializename() { return nameSpecified; }
    /// <summary>
    /// Clears the field through the Specified setter, so no change notification is raised.
    /// </summary>
    private void Resetname() { nameSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
      set { if (value == (_description == null)) _description = value ? this.description : (string)null; }
    }
    private bool ShouldSerializedescription() { return descriptionSpecified; }
    private void Resetdescription() { descriptionSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"domain", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
      set { if (value == (_domain == null)) _domain = value ? this.domain : (string)null; }
    }
    private bool ShouldSerializedomain() { return domainSpecified; }
    private void Resetdomain() { domainSpecified = false; }

    /// <summary>
    /// Getter-only, so deserialization appends to this existing list, and an empty list writes
    /// nothing for field 6. Entries are whatever Gid values callers add; duplicates are not
    /// checked.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Gid> _user_gids = new global::System.Collections.Generic.List<Gid>();
    [global::ProtoBuf.ProtoMember(6, Name=@"user_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Gid> user_gids
    {
      get { return _user_gids; }
    }

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"sid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sid
    {
      get { return _sid ?? ""; }
      set { _sid = value; OnPropertyChanged("sid"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sidSpecified
    {
      get { return _sid != null; }
      set { if (value == (_sid == null)) _sid = value ? this.sid : (string)null; }
    }
    private bool ShouldSerializesid() { return sidSpecified; }
    private void Resetsid() { sidSpecified = false; }

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"attributes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GroupAttributes attributes
    {
      get { return _attributes; }
      set { _attributes = value; OnPropertyChanged("attributes"); }
    }

    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"privileges_defined", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Privileges privileges_defined
    {
      get { return _privileges_defined; }
      set { _privileges_defined = value; OnPropertyChanged("privileges_defined"); }
    }

    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"privileges_editable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Privileges privileges_editable
    {
      get { return _privileges_editable; }
      set { _privileges_editable = value; OnPropertyChanged("privileges_editable"); }
    }

    /// <summary>
    /// FixedSize writes this uint as a 4-byte fixed32 whatever its value. A rank of 1 takes 4 bytes
    /// instead of the 1 byte a varint would use, while values of 2^28 or more come out one byte
    /// smaller.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"hierarchical_rank", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint hierarchical_rank
    {
      // An unset rank reads as 0, the same as an explicit 0; check hierarchical_rankSpecified to
      // tell them apart.
      get { return _hierarchical_rank ?? default(uint); }
      set { _hierarchical_rank = value; OnPropertyChanged("hierarchical_rank"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool hierarchical_rankSpecified
    {
      get { return _hierarchical_rank != null; }
      // Setting true on an unset rank stores 0 as an explicit value, which is then written as
      // field 15.
      set { if (value == (_hierarchical_rank == null)) _hierarchical_rank = value ? this.hierarchical_rank : (uint?)null; }
    }
    private bool ShouldSerializehierarchical_rank() { return hierarchical_rankSpecified; }
    private void Resethierarchical_rank() { hierarchical_rankSpecified = false; }

    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"ldap_dn", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ldap_dn
    {
      get { return _ldap_dn ?? ""; }
      set { _ldap_dn = value; OnPropertyChanged("ldap_dn"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ldap_dnSpecified
    {
      get { return _ldap_dn != null; }
      set { if (value == (_ldap_dn == null)) _ldap_dn = value ? this.ldap_dn : (string)null; }
    }
    private bool ShouldSerializeldap_dn() { return ldap_dnSpecified; }
    private void Resetldap_dn() { ldap_dnSpecified = false; }

    /// <summary>
    /// Field 17 is a separate Gid reference beside the numeric rank in field 15, and the class does
    /// not keep the two in step.
    /// </summary>
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"hierarchical_rank_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid hierarchical_rank_gid
    {
      get { return _hierarchical_rank_gid; }
      set { _hierarchical_rank_gid = value; OnPropertyChanged("hierarchical_rank_gid"); }
    }

    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"ldap_groupid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ldap_groupid
    {
      get { return _ldap_groupid ?? ""; }
      set { _ldap_groupid = value; OnPropertyChanged("ldap_groupid"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ldap_groupidSpecified
    {
      get { return _ldap_groupid != null; }
      set { if (value == (_ldap_groupid == null)) _ldap_groupid = value ? this.ldap_groupid : (string)null; }
    }
    private bool ShouldSerializeldap_groupid() { return ldap_groupidSpecified; }
    private void Resetldap_groupid() { ldap_groupidSpecified = false; }

    /// <summary>
    /// FixedSize makes this a fixed64, always 8 bytes on the wire; a strength of 3 costs 8 bytes
    /// where a varint would use 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"minimum_password_strength", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong minimum_password_strength
    {
      // An unset strength reads as 0, and minimum_password_strengthSpecified is the only way to
      // see that nothing was set.
      get { return _minimum_password_strength ?? default(ulong); }
      set { _minimum_password_strength = value; OnPropertyChanged("minimum_password_strength"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool minimum_password_strengthSpecified
    {
      get { return _minimum_password_strength != null; }
      set { if (value == (_minimum_password_strength == null)) _minimum_password_strength = value ? this.minimum_password_strength : (ulong?)null; }
    }
    private bool ShouldSerializeminimum_password_strength() { return minimum_password_strengthSpecified; }
    private void Resetminimum_password_strength() { minimum_password_strengthSpecified = false; }

    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"dual_auth_enabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool dual_auth_enabled
    {
      // Returns false both when unset and when explicitly false. Only an explicit false is
      // serialized, since ShouldSerialize follows the nullable field.
      get { return _dual_auth_enabled ?? default(bool); }
      set { _dual_auth_enabled = value; OnPropertyChanged("dual_auth_enabled"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dual_auth_enabledSpecified
    {
      get { return _dual_auth_enabled != null; }
      // Setting true on an unset flag stores an explicit false, not true, because it copies the
      // getter's fallback. Assign dual_auth_enabled itself to store true.
      set { if (value == (_dual_auth_enabled == null)) _dual_auth_enabled = value ? this.dual_auth_enabled : (bool?)null; }
    }
    private bool ShouldSerializedual_auth_enabled() { return dual_auth_enabledSpecified; }
    private void Resetdual_auth_enabled() { dual_auth_enabledSpecified = false; }

    /// <summary>
    /// Repeated Gid list for field 21, held like user_gids: never null and filled in place. The
    /// class does not check it against dual_auth_enabled.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Gid> _dual_auth_group_gids = new global::System.Collections.Generic.List<Gid>();
    [global::ProtoBuf.ProtoMember(21, Name=@"dual_auth_group_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Gid> dual_auth_group_gids
    {
      get { return _dual_auth_group_gids; }
    }

    /// <summary>
    /// Unlike the string ldap_groupid, this is a Gid message, so null alone marks it absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"third_party_groupid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid third_party_groupid
    {
      get { return _third_party_groupid; }
      set { _third_party_groupid = value; OnPropertyChanged("third_party_groupid"); }
    }

    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"totp_required", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool totp_required
    {
      // As with the other nullable bools, unset and false both read as false here.
      get { return _totp_required ?? default(bool); }
      set { _totp_required = value; OnPropertyChanged("totp_required"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool totp_requiredSpecified
    {
      get { return _totp_required != null; }
      // As with dual_auth_enabledSpecified, true on an unset field records an explicit false.
      set { if (value == (_totp_required == null)) _totp_required = value ? this.totp_required : (bool?)null; }
    }
    private bool ShouldSerializetotp_required() { return totp_requiredSpecified; }
    private void Resettotp_required() { totp_requiredSpecified = false; }

    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"ldap_base_dn", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ldap_base_dn
    {
      // Unset returns "", while an explicitly empty base DN is still present and is written as
      // field 24.
      get { return _ldap_base_dn ?? ""; }
      set { _ldap_base_dn = value; OnPropertyChanged("ldap_base_dn"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ldap_base_dnSpecified
    {
      get { return _ldap_base_dn != null; }
      set { if (value == (_ldap_base_dn == null)) _ldap_base_dn = value ? this.ldap_base_dn : (string)null; }
    }
    private bool ShouldSerializeldap_base_dn() { return ldap_base_dnSpecified; }
    private void Resetldap_base_dn() { ldap_base_dnSpecified = false; }

    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"emergency_override_enabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool emergency_override_enabled
    {
      get { return _emergency_override_enabled ?? default(bool); }
      set { _emergency_override_enabled = value; OnPropertyChanged("emergency_override_enabled"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool emergency_override_enabledSpecified
    {
      get { return _emergency_override_enabled != null; }
      // False drops any stored value, whether true or false, so field 25 is no longer written.
      set { if (value == (_emergency_override_enabled == null)) _emergency_override_enabled = value ? this.emergency_override_enabled : (bool?)null; }
    }
    private bool ShouldSerializeemergency_override_enabled() { return emergency_override_enabledSpecified; }
    private void Resetemergency_override_enabled() { emergency_override_enabledSpecified = false; }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
      if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// protobuf-net keeps fields it does not recognize in this lazily created store, so values
    /// under numbers not declared above survive a read followed by a write.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
