/*
 * Defines protobuf-net message contracts for license state. A site-level record holds a list of
 * per-license records, and each of those holds a list of per-product-key feature states, with
 * ExpiryState objects nested at several of these levels. Grace records pair an OwnedProductKey
 * with either a day count or a start, end, reason and sequence number. Every class follows one
 * pattern: scalar and string fields live in nullable backing fields, so an unset field can be told
 * apart from one set to its default, and only set fields are written. Setters raise
 * PropertyChanged, and fields with unknown tags are kept in an extension object so they survive a
 * round trip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using global::System.Xml.Serialization;
using ProtoBuf;
 
namespace Pb.CmnSys.LicensingManagement
{
	/// <summary>
	/// The contract name is the schema-level message name, while the numbers in each ProtoMember
	/// below are the wire tags. Renaming a property does not change the wire format, but changing a
	/// number sends old data to the wrong field or into the extension object.
	/// </summary>
	[ProtoContract(Name=@"ExpiryState")]
	[global::System.Serializable]
	public class ExpiryState : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// The public parameterless constructor lets protobuf-net and XmlSerializer create
		/// instances; every optional field starts absent, and the getters then report defaults.
		/// </summary>
		public ExpiryState() {}
		
		/// <summary>
		/// A nested message is kept as a plain reference: null means the field is absent and is not
		/// written, which the DefaultValue(null) attribute below also declares.
		/// </summary>
		private global::Pb.CmnSys.Licensing.Expiry _expire_time;
		[ProtoMember(1, IsRequired = false, Name=@"expire_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public global::Pb.CmnSys.Licensing.Expiry expire_time
		{
			get { return _expire_time; }
			// Every assignment raises PropertyChanged, even when the new value equals the old one;
			// assigning null makes the field absent again.
			set { _expire_time = value; OnPropertyChanged("expire_time"); }
		}
		
		/// <summary>
		/// The nullable backing field records presence apart from value: null means tag 2 was
		/// neither read nor set, while false means it was explicitly set and will be written.
		/// </summary>
		private bool? _is_expired;
		[ProtoMember(2, IsRequired = false, Name=@"is_expired", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool is_expired
		{
			// An absent flag reads as false, so callers that must tell absent from false have to
			// check is_expiredSpecified.
			get { return _is_expired ?? default; }
			set { _is_expired = value; OnPropertyChanged("is_expired"); }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool is_expiredSpecified
		{
			get { return _is_expired != null; }
			// This setter acts only when the requested presence differs from the current one.
			// Example: if the field is absent and this is set to true, it stores the getter's
			// fallback, false, and the field becomes present; if present and set to false, it
			// clears to null; any other call does nothing. It writes the backing field directly,
			// so no PropertyChanged is raised.
			set { if (value == (_is_expired == null)) _is_expired = value ? this.is_expired : (bool?)default;}
		}
		/// <summary>
		/// protobuf-net finds ShouldSerialize and Reset methods by naming convention, so tag 2 is
		/// written only while present, and Reset returns the field to absent.
		/// </summary>
		private bool ShouldSerializeis_expired() => is_expiredSpecified;
		private void Resetis_expired() => is_expiredSpecified = false;
		
		/// <summary>
		/// Holds fields read from the wire whose tags this class does not declare, so they survive
		/// a read-modify-write cycle; it is created lazily.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			// Copying the delegate to a local first means that a handler removed on another thread
			// between the null check and the call cannot cause a NullReferenceException.
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
		}
		/// <summary>
		/// The serializer calls this; with createIfMissing false, the result may be null when no
		/// unknown fields were read.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	/// <summary>
	/// Holds one product key's feature payload, a validity flag and two separate ExpiryState
	/// messages (tags 3 and 4), each with its own presence rules.
	/// </summary>
	[ProtoContract(Name=@"ProductKeyFeaturesState")]
	[global::System.Serializable]
	public class ProductKeyFeaturesState : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		public ProductKeyFeaturesState() {}
		
		private global::Pb.CmnSys.Licensing.ProductKeyFeatures _product_key_info;
		[ProtoMember(1, IsRequired = false, Name=@"product_key_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public global::Pb.CmnSys.Licensing.ProductKeyFeatures product_key_info
		{
			get { return _product_key_info; }
			set { _product_key_info = value; OnPropertyChanged("product_key_info"); }
		}
		
		private ProductKeyValidityFlagTypes? _validity_flag;
		/// <summary>
		/// TwosComplement writes the enum's integer as a plain varint: small non-negative values
		/// take one byte, and a negative value takes ten.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"validity_flag", DataFormat = DataFormat.TwosComplement)]
		public ProductKeyValidityFlagTypes validity_flag
		{
			get { return _validity_flag ?? ProductKeyValidityFlagTypes.PRODUCT_KEY_VALIDITY_FLAG_TYPE__NOT_SET; }
			set { _validity_flag = value; OnPropertyChanged("validity_flag"); }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool validity_flagSpecified
		{
			get { return _validity_flag != null; }
			// When absent, the getter yields PRODUCT_KEY_VALIDITY_FLAG_TYPE__NOT_SET, so setting
			// validity_flagSpecified to true on an absent field stores that member and makes tag 2
			// present.
			set { if (value == (_validity_flag == null)) _validity_flag = value ? this.validity_flag : (ProductKeyValidityFlagTypes?)default;}
		}
		private bool ShouldSerializevalidity_flag() => validity_flagSpecified;
		private void Resetvalidity_flag() => validity_flagSpecified = false;
		
		/// <summary>
		/// grace_expiry and calculated_expiry_state are independent references, so either can be
		/// null while the other is set.
		/// </summary>
		private ExpiryState _grace_expiry;
		[ProtoMember(3, IsRequired = false, Name=@"grace_expiry", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public ExpiryState grace_expiry
		{
			get { return _grace_expiry; }
			set { _grace_expiry = value; OnPropertyChanged("grace_expiry"); }
		}
		
		private ExpiryState _calculated_expiry_state;
		[ProtoMember(4, IsRequired = false, Name=@"calculated_expiry_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public ExpiryState calculated_expiry_state
		{
			get { return _calculated_expiry_state; }
			set { _calculated_expiry_state = value; OnPropertyChanged("calculated_expiry_state"); }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	[ProtoContract(Name=@"LicensePublicInfo")]
	[global::System.Serializable]
	public class LicensePublicInfo : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		public LicensePublicInfo() {}
		
		/// <summary>
		/// This repeated field is created once, is never null and has no setter, so protobuf-net
		/// adds decoded items to the existing list. Deserializing into an instance that already has
		/// items appends rather than replaces, and an empty list writes nothing under tag 1.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProductKeyFeaturesState> _product_key_features_state = new global::System.Collections.Generic.List<ProductKeyFeaturesState>();
		[ProtoMember(1, Name=@"product_key_features_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProductKeyFeaturesState> product_key_features_state => _product_key_features_state;
		
		private string _licenseServerMappingId;
		[ProtoMember(2, IsRequired = false, Name=@"licenseServerMappingId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string licenseServerMappingId
		{
			// An unset mapping id reads as an empty string while licenseServerMappingIdSpecified
			// stays false, so nothing is written for tag 2.
			get { return _licenseServerMappingId ?? ""; }
			set { _licenseServerMappingId = value; OnPropertyChanged("licenseServerMappingId"); }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool licenseServerMappingIdSpecified
		{
			get { return _licenseServerMappingId != null; }
			set { if (value == (_licenseServerMappingId == null)) _licenseServerMappingId = value ? this.licenseServerMappingId : default;}
		}
		private bool ShouldSerializelicenseServerMappingId() => licenseServerMappingIdSpecified;
		private void ResetlicenseServerMappingId() => licenseServerMappingIdSpecified = false;
		
		private ExpiryState _expiry_state;
		[ProtoMember(3, IsRequired = false, Name=@"expiry_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public ExpiryState expiry_state
		{
			get { return _expiry_state; }
			set { _expiry_state = value; OnPropertyChanged("expiry_state"); }
		}
		
		private long? _licenseVersion;
		/// <summary>
		/// Here TwosComplement means a varint of the 64-bit value: 300 encodes in two bytes, while
		/// -1 needs ten.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name=@"licenseVersion", DataFormat = DataFormat.TwosComplement)]
		public long licenseVersion
		{
			get { return _licenseVersion ?? default; }
			set { _licenseVersion = value; OnPropertyChanged("licenseVersion"); }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool licenseVersionSpecified
		{
			get { return _licenseVersion != null; }
			set { if (value == (_licenseVersion == null)) _licenseVersion = value ? this.licenseVersion : (long?)default;}
		}
		private bool ShouldSerializelicenseVersion() => licenseVersionSpecified;
		private void ResetlicenseVersion() => licenseVersionSpecified = false;
		
		private byte[] _serverUuid;
		[ProtoMember(5, IsRequired = false, Name=@"serverUuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] serverUuid
		{
			// For byte arrays the fallback is null, so an absent serverUuid reads as null, just as
			// an unset message would.
			get { return _serverUuid ?? default; }
			set { _serverUuid = value; OnPropertyChanged("serverUuid"); }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool serverUuidSpecified
		{
			get { return _serverUuid != null; }
			// Because the getter falls back to null, setting serverUuidSpecified to true on an
			// absent field stores null again and the field stays absent; only assigning an array
			// makes it present.
			set { if (value == (_serverUuid == null)) _serverUuid = value ? this.serverUuid : default;}
		}
		private bool ShouldSerializeserverUuid() => serverUuidSpecified;
		private void ResetserverUuid() => serverUuidSpecified = false;
		
		private global::ProtoBuf.IExtension extensionObject;
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	/// <summary>
	/// This is the top of the nesting: a list of LicensePublicInfo records plus site-wide values
	/// and two nested messages from the Licensing namespace.
	/// </summary>
	[ProtoContract(Name=@"SiteLicensePublicInfo")]
	[global::System.Serializable]
	public class SiteLicensePublicInfo : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		public SiteLicensePublicInfo() {}
		
		/// <summary>
		/// The same readonly-list rule applies as for product_key_features_state: items are
		/// appended on read, and tag 1 is written once per element, in list order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<LicensePublicInfo> _LicInfos = new global::System.Collections.Generic.List<LicensePublicInfo>();
		[ProtoMember(1, Name=@"LicInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<LicensePublicInfo> LicInfos => _LicInfos;
		
		private bool? _isEligibleForDemo;
		[ProtoMember(2, IsRequired = false, Name=@"isEligibleForDemo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isEligibleForDemo
		{
			get { return _isEligibleForDemo ?? default; }
			set { _isEligibleForDemo = value; OnPropertyChanged("isEligibleForDemo"); }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool isEligibleForDemoSpecified
		{
			get { return _isEligibleForDemo != null; }
			set { if (value == (_isEligibleForDemo == null)) _isEligibleForDemo = value ? this.isEligibleForDemo : (bool?)default;}
		}
		private bool ShouldSerializeisEligibleForDemo() => isEligibleForDemoSpecified;
		private void ResetisEligibleForDemo() => isEligibleForDemoSpecified = false;
		
		private global::Pb.CmnSys.Licensing.LicenseFeatures _site_wide_feature_usage;
		[ProtoMember(3, IsRequired = false, Name=@"site_wide_feature_usage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public global::Pb.CmnSys.Licensing.LicenseFeatures site_wide_feature_usage
		{
			get { return _site_wide_feature_usage; }
			set { _site_wide_feature_usage = value; OnPropertyChanged("site_wide_feature_usage"); }
		}
		
		private uint? _target_server_class;
		/// <summary>
		/// A uint with TwosComplement is written as an unsigned varint, so 5 takes one byte and
		/// uint.MaxValue takes five.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name=@"target_server_class", DataFormat = DataFormat.TwosComplement)]
		public uint target_server_class
		{
			get { return _target_server_class ?? default; }
			set { _target_server_class = value; OnPropertyChanged("target_server_class"); }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool target_server_classSpecified
		{
			get { return _target_server_class != null; }
			set { if (value == (_target_server_class == null)) _target_server_class = value ? this.target_server_class : (uint?)default;}
		}
		private bool ShouldSerializetarget_server_class() => target_server_classSpecified;
		private void Resettarget_server_class() => target_server_classSpecified = false;
		
		private global::Pb.CmnSys.Licensing.FeaturesBlocks _applicable_features;
		[ProtoMember(5, IsRequired = false, Name=@"applicable_features", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public global::Pb.CmnSys.Licensing.FeaturesBlocks applicable_features
		{
			get { return _applicable_features; }
			set { _applicable_features = value; OnPropertyChanged("applicable_features"); }
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	/// <summary>
	/// Pairs a server identifier with a product key string; both LicenseGraceExpiryInfo and
	/// LicenseGraceInfo embed it under tag 1.
	/// </summary>
	[ProtoContract(Name=@"OwnedProductKey")]
	[global::System.Serializable]
	public class OwnedProductKey : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		public OwnedProductKey() {}
		
		private byte[] _server_id;
		[ProtoMember(1, IsRequired = false, Name=@"server_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] server_id
		{
			get { return _server_id ?? default; }
			set { _server_id = value; OnPropertyChanged("server_id"); }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool server_idSpecified
		{
			get { return _server_id != null; }
			set { if (value == (_server_id == null)) _server_id = value ? this.server_id : default;}
		}
		private bool ShouldSerializeserver_id() => server_idSpecified;
		private void Resetserver_id() => server_idSpecified = false;
		
		private string _product_key;
		[ProtoMember(2, IsRequired = false, Name=@"product_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string product_key
		{
			get { return _product_key ?? ""; }
			set { _product_key = value; OnPropertyChanged("product_key"); }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool product_keySpecified
		{
			get { return _product_key != null; }
			set { if (value == (_product_key == null)) _product_key = value ? this.product_key : default;}
		}
		private bool ShouldSerializeproduct_key() => product_keySpecified;
		private void Resetproduct_key() => product_keySpecified = false;
		
		private global::ProtoBuf.IExtension extensionObject;
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	/// <summary>
	/// Adds a day count to the owning key; an absent count reads as 0, so check
	/// days_to_expirySpecified to tell a stored 0 from no value.
	/// </summary>
	[ProtoContract(Name=@"LicenseGraceExpiryInfo")]
	[global::System.Serializable]
	public class LicenseGraceExpiryInfo : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		public LicenseGraceExpiryInfo() {}
		
		private OwnedProductKey _owner_product_key;
		[ProtoMember(1, IsRequired = false, Name=@"owner_product_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public OwnedProductKey owner_product_key
		{
			get { return _owner_product_key; }
			set { _owner_product_key = value; OnPropertyChanged("owner_product_key"); }
		}
		
		private int? _days_to_expiry;
		/// <summary>
		/// An int written as a varint is sign-extended to 64 bits, so any negative count costs ten
		/// bytes on the wire.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"days_to_expiry", DataFormat = DataFormat.TwosComplement)]
		public int days_to_expiry
		{
			get { return _days_to_expiry ?? default; }
			set { _days_to_expiry = value; OnPropertyChanged("days_to_expiry"); }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool days_to_expirySpecified
		{
			get { return _days_to_expiry != null; }
			set { if (value == (_days_to_expiry == null)) _days_to_expiry = value ? this.days_to_expiry : (int?)default;}
		}
		private bool ShouldSerializedays_to_expiry() => days_to_expirySpecified;
		private void Resetdays_to_expiry() => days_to_expirySpecified = false;
		
		private global::ProtoBuf.IExtension extensionObject;
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	[ProtoContract(Name=@"LicenseGraceInfo")]
	[global::System.Serializable]
	public class LicenseGraceInfo : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		public LicenseGraceInfo() {}
		
		private OwnedProductKey _owner_product_key;
		[ProtoMember(1, IsRequired = false, Name=@"owner_product_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public OwnedProductKey owner_product_key
		{
			get { return _owner_product_key; }
			set { _owner_product_key = value; OnPropertyChanged("owner_product_key"); }
		}
		
		private long? _grace_start;
		/// <summary>
		/// FixedSize writes grace_start as an 8-byte value whatever its magnitude, so 1 and a very
		/// large number both cost 8 bytes of payload; writer and reader must agree on this format.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"grace_start", DataFormat = DataFormat.FixedSize)]
		public long grace_start
		{
			get { return _grace_start ?? default; }
			set { _grace_start = value; OnPropertyChanged("grace_start"); }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool grace_startSpecified
		{
			get { return _grace_start != null; }
			set { if (value == (_grace_start == null)) _grace_start = value ? this.grace_start : (long?)default;}
		}
		private bool ShouldSerializegrace_start() => grace_startSpecified;
		private void Resetgrace_start() => grace_startSpecified = false;
		
		/// <summary>
		/// grace_end uses the same Licensing Expiry message as ExpiryState.expire_time; null means
		/// absent.
		/// </summary>
		private global::Pb.CmnSys.Licensing.Expiry _grace_end;
		[ProtoMember(3, IsRequired = false, Name=@"grace_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public global::Pb.CmnSys.Licensing.Expiry grace_end
		{
			get { return _grace_end; }
			set { _grace_end = value; OnPropertyChanged("grace_end"); }
		}
		
		private uint? _grace_reason;
		[ProtoMember(4, IsRequired = false, Name=@"grace_reason", DataFormat = DataFormat.TwosComplement)]
		public uint grace_reason
		{
			get { return _grace_reason ?? default; }
			set { _grace_reason = value; OnPropertyChanged("grace_reason"); }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool grace_reasonSpecified
		{
			get { return _grace_reason != null; }
			set { if (value == (_grace_reason == null)) _grace_reason = value ? this.grace_reason : (uint?)default;}
		}
		private bool ShouldSerializegrace_reason() => grace_reasonSpecified;
		private void Resetgrace_reason() => grace_reasonSpecified = false;
		
		private long? _sequence_number;
		/// <summary>
		/// An absent sequence_number reads as 0; use sequence_numberSpecified to tell a stored 0
		/// from no value.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name=@"sequence_number", DataFormat = DataFormat.TwosComplement)]
		public long sequence_number
		{
			get { return _sequence_number ?? default; }
			set { _sequence_number = value; OnPropertyChanged("sequence_number"); }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool sequence_numberSpecified
		{
			get { return _sequence_number != null; }
			set { if (value == (_sequence_number == null)) _sequence_number = value ? this.sequence_number : (long?)default;}
		}
		private bool ShouldSerializesequence_number() => sequence_numberSpecified;
		private void Resetsequence_number() => sequence_numberSpecified = false;
		
		private global::ProtoBuf.IExtension extensionObject;
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
