/*
 * Defines the protobuf-net message classes for licensing data, nested so that a License holds a
 * Key, a Key holds a list of ProductKeyFeatures, and each ProductKeyFeatures can hold an
 * UpgradeFeatures wrapper around a list of UpgradeFeature entries. EncryptionHdr carries two byte
 * arrays, and Expiry is reused for every expiry or renewal field. Optional scalars and strings are
 * kept in nullable backing fields, so "absent" differs from zero or empty; each such field has a
 * Specified property plus ShouldSerialize and Reset hooks that protobuf-net and ComponentModel
 * find by naming convention. Each class raises PropertyChanged from its property setters and keeps
 * unknown wire fields in an extension object.
 */
namespace Pb.CmnSys.Licensing
{
  /// <summary>
  /// One upgrade entry. It has four optional unsigned numbers, an optional feature set and an
  /// optional integration identifier, stored as protobuf fields 1 to 6.
  /// </summary>
  [global::System.Serializable(), global::ProtoBuf.ProtoContract(Name = @"UpgradeFeature")]
  public class UpgradeFeature : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// A null backing value means field 1 was not present on the wire or was never set. The public
    /// property hides this by returning 0, so only upgrade_schemeSpecified can tell "absent" from
    /// "zero".
    /// </summary>
    private uint? _upgrade_scheme;
    private uint? _from;
    private uint? _to;
    private uint? _foundation;
    private Pb.CmnSys.Licensing.LicenseFeatures _features;
    private string _integration_identifier;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// TwosComplement writes the uint as a plain varint, so small values take one byte. The tag
    /// number 1, not the member name, identifies the field on the wire, so renumbering breaks
    /// existing data.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"upgrade_scheme", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint upgrade_scheme
    {
      // Returns 0 when absent. For example, a message that lacks field 1 reads back as
      // upgrade_scheme == 0 with upgrade_schemeSpecified == false.
      get { return _upgrade_scheme ?? default(uint); }
      // Every assignment marks the field present, including an assignment of 0, and raises
      // PropertyChanged even when the value has not changed.
      set { _upgrade_scheme = value; this.OnPropertyChanged("upgrade_scheme"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool upgrade_schemeSpecified
    {
      get { return _upgrade_scheme != null; }
      // Acts only when the requested state differs from the current one. Setting true while null
      // stores the getter's fallback, so the field becomes present with value 0. Setting false
      // stores null. Setting true on a field that is already present keeps its value. This path
      // does not raise PropertyChanged.
      set { if (value == (_upgrade_scheme == null)) _upgrade_scheme = value ? upgrade_scheme : (uint?)null; }
    }
    /// <summary>
    /// protobuf-net and ComponentModel look up this method by name to decide whether to write the
    /// member. Here the member is written only when present, so an explicitly set 0 is still
    /// written but an unset field is not.
    /// </summary>
    private bool ShouldSerializeupgrade_scheme() { return upgrade_schemeSpecified; }
    /// <summary>
    /// Found by naming convention like ShouldSerialize. It clears presence through the Specified
    /// setter rather than assigning 0, so the member is left absent.
    /// </summary>
    private void Resetupgrade_scheme() { upgrade_schemeSpecified = false; }

    /// <summary>
    /// Fields 2 to 4 follow the same nullable presence pattern as field 1: the getter falls back to
    /// 0, the setter always marks the field present, and the Specified setter toggles between null
    /// and the getter's value.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"from", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint from
    {
      get { return _from ?? default(uint); }
      set { _from = value; this.OnPropertyChanged("from"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fromSpecified
    {
      get { return _from != null; }
      set { if (value == (_from == null)) _from = value ? from : (uint?)null; }
    }
    private bool ShouldSerializefrom() { return fromSpecified; }
    private void Resetfrom() { fromSpecified = false; }

    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"to", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint to
    {
      get { return _to ?? default(uint); }
      set { _to = value; this.OnPropertyChanged("to"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool toSpecified
    {
      get { return _to != null; }
      set { if (value == (_to == null)) _to = value ? to : (uint?)null; }
    }
    private bool ShouldSerializeto() { return toSpecified; }
    private void Resetto() { toSpecified = false; }

    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"foundation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint foundation
    {
      get { return _foundation ?? default(uint); }
      set { _foundation = value; this.OnPropertyChanged("foundation"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool foundationSpecified
    {
      get { return _foundation != null; }
      set { if (value == (_foundation == null)) _foundation = value ? foundation : (uint?)null; }
    }
    private bool ShouldSerializefoundation() { return foundationSpecified; }
    private void Resetfoundation() { foundationSpecified = false; }

    /// <summary>
    /// A message-typed field with no Specified member. A null reference is the only sign that the
    /// field is absent. DefaultValue(null) tells ComponentModel-based tools that null is the unset
    /// state.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"features", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Licensing.LicenseFeatures features
    {
      get { return _features; }
      set { _features = value; this.OnPropertyChanged("features"); }
    }

    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"integration_identifier", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string integration_identifier
    {
      // Returns the empty string when absent, so an empty value and a missing one read the same
      // here. Use integration_identifierSpecified to tell them apart.
      get { return _integration_identifier ?? ""; }
      set { _integration_identifier = value; this.OnPropertyChanged("integration_identifier"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool integration_identifierSpecified
    {
      // Presence depends only on the backing reference being non-null, so an explicitly assigned
      // empty string still counts as present and is written.
      get { return default(string) != _integration_identifier; }
      // Setting true while absent stores the getter's fallback "" so the field becomes present and
      // empty. Setting false drops the stored string entirely.
      set { if (value == (null == _integration_identifier)) _integration_identifier = value ? integration_identifier : null; }
    }
    private bool ShouldSerializeintegration_identifier() { return integration_identifierSpecified; }
    private void Resetintegration_identifier() { integration_identifierSpecified = false; }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Every property setter in this class routes through here. Copying the event into a local
    /// first means a subscriber removed on another thread between the null check and the call
    /// cannot cause a null invocation.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
        global::System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
        if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

        /// <summary>
        /// protobuf-net calls this to store or read wire fields that this contract does not
        /// declare. The store is created only when createIfMissing is true, and those fields are
        /// written back when the object is serialized again.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

    /// <summary>
    /// A wrapper message whose only content is a repeated list of UpgradeFeature.
    /// ProductKeyFeatures reaches the entries through two levels:
    /// upgrade_features.upgrade_features.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpgradeFeatures")]
    public class UpgradeFeatures : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
      /// <summary>
      /// The list is created with the object and the property has no setter, so it is never null.
      /// Deserialization appends into this same instance, and changes to the list raise no
      /// PropertyChanged.
      /// </summary>
      private readonly global::System.Collections.Generic.List<Pb.CmnSys.Licensing.UpgradeFeature> _upgrade_features = new global::System.Collections.Generic.List<Pb.CmnSys.Licensing.UpgradeFeature>();
      /// <summary>
      /// A repeated message field: each element goes on the wire as its own field 1 entry. An empty
      /// list writes nothing, so after a round trip it reads back as an empty list, not null.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, Name=@"upgrade_features", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<Pb.CmnSys.Licensing.UpgradeFeature> upgrade_features
      {
        get { return _upgrade_features; }
      }

      public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
      protected virtual void OnPropertyChanged(string propertyName)
      {
          global::System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
          if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  /// <summary>
  /// Data tied to one product key: the key string and its features, several optional unsigned
  /// codes, a signed deactivation count, expiry and renewal values, three FeaturesBlocks groups,
  /// integration data and upgrade entries.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProductKeyFeatures")]
  public class ProductKeyFeatures : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private string _product_key;
    private Pb.CmnSys.Licensing.LicenseFeatures _features;
    private uint? _server_class;
    /// <summary>
    /// Signed 64-bit. Under TwosComplement a negative count is written as a full ten-byte varint,
    /// while non-negative values use the short form.
    /// </summary>
    private long? _deactivation_count;
    private uint? _demo_type;
    private Pb.CmnSys.Licensing.Expiry _expiry;
    /// <summary>
    /// Created eagerly and read-only like the other lists in this file, so callers can add to it
    /// without a null check. Field 16 is filled by appending during deserialization.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.Licensing.IntegrationFeature> _integration_features = new global::System.Collections.Generic.List<Pb.CmnSys.Licensing.IntegrationFeature>();
    private Pb.CmnSys.Licensing.FeaturesBlocks _raw_blocks;
    private Pb.CmnSys.Licensing.FeaturesBlocks _edition_upg_blocks;
    private Pb.CmnSys.Licensing.FeaturesBlocks _version_upg_blocks;
    private string _sku;
    private string _product_key_version;
    private Pb.CmnSys.Licensing.IntegrationIdentifierList _integration_identifiers;
    private Pb.CmnSys.Licensing.Expiry _renewal_date;
    private uint? _license_type;
    private Pb.CmnSys.Licensing.UpgradeFeatures _upgrade_features;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"product_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string product_key
    {
      // Returns "" when no product key was set or read. Check product_keySpecified before treating
      // "" as a real value.
      get { return _product_key ?? ""; }
      set { _product_key = value; this.OnPropertyChanged("product_key"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool product_keySpecified
    {
      get { return default(string) != _product_key; }
      // Setting true while absent stores "" and marks the key present. Setting false drops the
      // stored string.
      set { if (value == (null == _product_key)) _product_key = value ? product_key : null; }
    }
    private bool ShouldSerializeproduct_key() { return product_keySpecified; }
    private void Resetproduct_key() { product_keySpecified = false; }

    /// <summary>
    /// Field 2 holds the same LicenseFeatures type that UpgradeFeature and Key use. It is null when
    /// absent, and there is no Specified member.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"features", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Licensing.LicenseFeatures features
    {
      get { return _features; }
      set { _features = value; this.OnPropertyChanged("features"); }
    }

    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"server_class", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint server_class
    {
      get { return _server_class ?? default(uint); }
      set { _server_class = value; this.OnPropertyChanged("server_class"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool server_classSpecified
    {
      get { return _server_class != null; }
      set { if (value == (_server_class == null)) _server_class = value ? server_class : (uint?)null; }
    }
    private bool ShouldSerializeserver_class() { return server_classSpecified; }
    private void Resetserver_class() { server_classSpecified = false; }

    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"deactivation_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long deactivation_count
    {
      // Falls back to 0 when absent; deactivation_countSpecified tells a recorded zero apart from
      // a missing count.
      get { return _deactivation_count ?? default(long); }
      set { _deactivation_count = value; this.OnPropertyChanged("deactivation_count"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool deactivation_countSpecified
    {
      get { return _deactivation_count != null; }
      // Setting true while absent stores 0L. Setting false clears the count back to absent.
      set { if (value == (_deactivation_count == null)) _deactivation_count = value ? deactivation_count : (long?)null; }
    }
    private bool ShouldSerializedeactivation_count() { return deactivation_countSpecified; }
    private void Resetdeactivation_count() { deactivation_countSpecified = false; }

    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"demo_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint demo_type
    {
      get { return _demo_type ?? default(uint); }
      set { _demo_type = value; this.OnPropertyChanged("demo_type"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool demo_typeSpecified
    {
      get { return _demo_type != null; }
      set { if (value == (_demo_type == null)) _demo_type = value ? demo_type : (uint?)null; }
    }
    private bool ShouldSerializedemo_type() { return demo_typeSpecified; }
    private void Resetdemo_type() { demo_typeSpecified = false; }

    /// <summary>
    /// Uses the shared Expiry message. A null reference means no expiry was given, while an Expiry
    /// with expiryHoursSpecified false is present but empty.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"expiry", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Licensing.Expiry expiry
    {
      get { return _expiry; }
      set { _expiry = value; this.OnPropertyChanged("expiry"); }
    }

    /// <summary>
    /// Declared out of tag order with tag 16. Tags, not member order, identify fields on the wire,
    /// so reordering members is harmless but changing the number is not.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(16, Name=@"integration_features", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Pb.CmnSys.Licensing.IntegrationFeature> integration_features
    {
      get { return _integration_features; }
    }

    /// <summary>
    /// Fields 7, 8 and 9 share the FeaturesBlocks type but are independent members; each is null
    /// when absent, and assigning one does not touch the others.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"raw_blocks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Licensing.FeaturesBlocks raw_blocks
    {
      get { return _raw_blocks; }
      set { _raw_blocks = value; this.OnPropertyChanged("raw_blocks"); }
    }

    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"edition_upg_blocks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Licensing.FeaturesBlocks edition_upg_blocks
    {
      get { return _edition_upg_blocks; }
      set { _edition_upg_blocks = value; this.OnPropertyChanged("edition_upg_blocks"); }
    }

    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"version_upg_blocks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Licensing.FeaturesBlocks version_upg_blocks
    {
      get { return _version_upg_blocks; }
      set { _version_upg_blocks = value; this.OnPropertyChanged("version_upg_blocks"); }
    }

    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"sku", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sku
    {
      // Absent and empty read the same through this getter; skuSpecified reports whether field 10
      // was actually present.
      get { return _sku ?? ""; }
      set { _sku = value; this.OnPropertyChanged("sku"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool skuSpecified
    {
      get { return default(string) != _sku; }
      set { if (value == (null == _sku)) _sku = value ? sku : null; }
    }
    private bool ShouldSerializesku() { return skuSpecified; }
    private void Resetsku() { skuSpecified = false; }

    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"product_key_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string product_key_version
    {
      // Returns "" when field 11 is missing; product_key_versionSpecified reports presence.
      get { return _product_key_version ?? ""; }
      set { _product_key_version = value; this.OnPropertyChanged("product_key_version"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool product_key_versionSpecified
    {
      get { return default(string) != _product_key_version; }
      set { if (value == (null == _product_key_version)) _product_key_version = value ? product_key_version : null; }
    }
    private bool ShouldSerializeproduct_key_version() { return product_key_versionSpecified; }
    private void Resetproduct_key_version() { product_key_versionSpecified = false; }

    /// <summary>
    /// A message-typed field with no Specified member, so null alone marks it absent.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"integration_identifiers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Licensing.IntegrationIdentifierList integration_identifiers
    {
      get { return _integration_identifiers; }
      set { _integration_identifiers = value; this.OnPropertyChanged("integration_identifiers"); }
    }

    /// <summary>
    /// Reuses Expiry, the same type as the expiry field, but under tag 13. The two values are
    /// separate objects, and setting one does not affect the other.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"renewal_date", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Licensing.Expiry renewal_date
    {
      get { return _renewal_date; }
      set { _renewal_date = value; this.OnPropertyChanged("renewal_date"); }
    }

    [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"license_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint license_type
    {
      // Falls back to 0 when field 14 is absent, so check license_typeSpecified before reading 0
      // as a real type.
      get { return _license_type ?? default(uint); }
      set { _license_type = value; this.OnPropertyChanged("license_type"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool license_typeSpecified
    {
      get { return _license_type != null; }
      set { if (value == (_license_type == null)) _license_type = value ? license_type : (uint?)null; }
    }
    private bool ShouldSerializelicense_type() { return license_typeSpecified; }
    private void Resetlicense_type() { license_typeSpecified = false; }

    /// <summary>
    /// Holds the UpgradeFeatures wrapper, not a list. When absent it is null, so callers must check
    /// for null before reaching the inner upgrade_features list.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name=@"upgrade_features", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Licensing.UpgradeFeatures upgrade_features
    {
      get { return _upgrade_features; }
      set { _upgrade_features = value; this.OnPropertyChanged("upgrade_features"); }
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        global::System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
        if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

    /// <summary>
    /// A wrapper message for a repeated list of ProductKeyFeatures under field 1, with the same
    /// eager, read-only list behaviour as UpgradeFeatures.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProductKeyFeatureList")]
    public class ProductKeyFeatureList : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
      /// <summary>
      /// Never null. Deserialization appends entries in wire order, and list edits raise no
      /// PropertyChanged.
      /// </summary>
      private readonly global::System.Collections.Generic.List<Pb.CmnSys.Licensing.ProductKeyFeatures> _product_key_features = new global::System.Collections.Generic.List<Pb.CmnSys.Licensing.ProductKeyFeatures>();
      [global::ProtoBuf.ProtoMember(1, Name=@"product_key_features", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<Pb.CmnSys.Licensing.ProductKeyFeatures> product_key_features
      {
        get { return _product_key_features; }
      }

      public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
      protected virtual void OnPropertyChanged(string propertyName)
      {
          global::System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
          if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  /// <summary>
  /// A single optional unsigned hour count. The same type backs ProductKeyFeatures.expiry,
  /// ProductKeyFeatures.renewal_date and Key.expiry.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Expiry")]
  public class Expiry : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private uint? _expiryHours;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"expiryHours", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint expiryHours
    {
      // Returns 0 when absent. Zero hours and "no value" are told apart only through
      // expiryHoursSpecified.
      get { return _expiryHours ?? default(uint); }
      set { _expiryHours = value; this.OnPropertyChanged("expiryHours"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool expiryHoursSpecified
    {
      get { return _expiryHours != null; }
      // Setting true while absent stores 0 hours. Setting false clears the value.
      set { if (value == (_expiryHours == null)) _expiryHours = value ? expiryHours : (uint?)null; }
    }
    private bool ShouldSerializeexpiryHours() { return expiryHoursSpecified; }
    private void ResetexpiryHours() { expiryHoursSpecified = false; }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        global::System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
        if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Groups info, fingerprint, features, expiry, a list of product-key feature records and site
  /// fingerprint data under tags 1 to 7. Every message-typed member is null until assigned or read
  /// from the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Key")]
  public class Key : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private Pb.CmnSys.Licensing.Info _info;
    private Pb.CmnSys.Licensing.Fingerprint _fingerprint;
    private Pb.CmnSys.Licensing.LicenseFeatures _features;
    private Pb.CmnSys.Licensing.Expiry _expiry;
    /// <summary>
    /// Read-only and created with the object. Field 5 entries are appended here during
    /// deserialization, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.Licensing.ProductKeyFeatures> _product_key_features = new global::System.Collections.Generic.List<Pb.CmnSys.Licensing.ProductKeyFeatures>();
    private Pb.CmnSys.Licensing.SiteFingerprint _site_fingerprint;
    /// <summary>
    /// The only scalar member of Key. Like other strings in this file it keeps null for absent,
    /// while its getter substitutes "".
    /// </summary>
    private string _site_fingerprint_hash;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Licensing.Info info
    {
      get { return _info; }
      set { _info = value; this.OnPropertyChanged("info"); }
    }

    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"fingerprint", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Licensing.Fingerprint fingerprint
    {
      get { return _fingerprint; }
      set { _fingerprint = value; this.OnPropertyChanged("fingerprint"); }
    }

    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"features", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Licensing.LicenseFeatures features
    {
      get { return _features; }
      set { _features = value; this.OnPropertyChanged("features"); }
    }

    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"expiry", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Licensing.Expiry expiry
    {
      get { return _expiry; }
      set { _expiry = value; this.OnPropertyChanged("expiry"); }
    }

    [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"product_key_features", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Pb.CmnSys.Licensing.ProductKeyFeatures> product_key_features
    {
      get { return _product_key_features; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"site_fingerprint", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Licensing.SiteFingerprint site_fingerprint
    {
      get { return _site_fingerprint; }
      set { _site_fingerprint = value; this.OnPropertyChanged("site_fingerprint"); }
    }

    /// <summary>
    /// Field 7 is a plain string alongside the site_fingerprint message in field 6. The two are
    /// stored separately, so setting one does not update the other.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"site_fingerprint_hash", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string site_fingerprint_hash
    {
      get { return _site_fingerprint_hash ?? ""; }
      set { _site_fingerprint_hash = value; this.OnPropertyChanged("site_fingerprint_hash"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool site_fingerprint_hashSpecified
    {
      get { return default(string) != _site_fingerprint_hash; }
      // Setting true while absent stores "" so the hash becomes present but empty. Setting false
      // clears it.
      set { if (value == (null == _site_fingerprint_hash)) _site_fingerprint_hash = value ? site_fingerprint_hash : null; }
    }
    private bool ShouldSerializesite_fingerprint_hash() { return site_fingerprint_hashSpecified; }
    private void Resetsite_fingerprint_hash() { site_fingerprint_hashSpecified = false; }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        global::System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
        if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// The outermost message here: it wraps a single Key in field 1. A License read from bytes
  /// without field 1 has a null key.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"License")]
  public class License : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private Pb.CmnSys.Licensing.Key _key;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Licensing.Key key
    {
      // Returns null when no Key was set or read, so callers must check before using key.info or
      // its lists.
      get { return _key; }
      set { _key = value; this.OnPropertyChanged("key"); }
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        global::System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
        if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

    /// <summary>
    /// Two optional byte-array fields, key under tag 1 and iv under tag 2, with the same presence
    /// and change-notification pattern as the other messages.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EncryptionHdr")]
    public class EncryptionHdr : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// The getter returns the stored array and the setter keeps the caller's array, so editing
        /// its bytes afterwards changes this message without raising PropertyChanged.
        /// </summary>
        private byte[] _key;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] key
        {
            get { return _key; }
            set { _key = value; this.OnPropertyChanged("key"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool keySpecified
        {
            // Presence means only a non-null reference, so a zero-length array counts as present
            // and is written.
            get { return default(byte[]) != _key; }
            // Unlike the string fields, setting true while absent leaves the array null, because
            // the getter has no empty fallback. Only assigning an array makes key present; setting
            // false clears it.
            set { if (value == (null == _key)) _key = value ? key : null; }
        }
        private bool ShouldSerializekey() { return keySpecified; }
        private void Resetkey() { keySpecified = false; }

        /// <summary>
        /// Declared between members, but it behaves like the other backing fields. Tag 2 alone
        /// identifies it on the wire.
        /// </summary>
        private byte[] _iv;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"iv", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] iv
        {
            get { return _iv; }
            set { _iv = value; this.OnPropertyChanged("iv"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ivSpecified
        {
            get { return default(byte[]) != _iv; }
            // As with key, setting true while absent leaves iv null. Assign an array to make it
            // present, or set false to drop it.
            set { if (value == (null == _iv)) _iv = value ? iv : null; }
        }
        private bool ShouldSerializeiv() { return ivSpecified; }
        private void Resetiv() { ivSpecified = false; }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            global::System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Preserves wire fields not declared on this contract, so a header read and then written
        /// again keeps them.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
