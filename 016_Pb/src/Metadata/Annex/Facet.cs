/*
 * Holds a protobuf-net message of eighteen optional attributes, sixteen of them enum values and
 * two unsigned integers, and raises INotifyPropertyChanged on every value assignment. Each
 * attribute keeps a nullable backing field so that "never set" differs from "set to the default".
 * The public getter folds null into an UNKNOWN enum member or zero. The companion Specified
 * property exposes and toggles presence, and the ShouldSerialize and Reset methods let the
 * serializer and component-model tools skip or clear absent attributes. Wire fields that match no
 * declared tag go into a lazily created extension object, so they survive a read and rewrite.
 */
namespace Pb.Metadata.Annex
{

	/// <summary>
	/// A description of the salient features of a variable or entity 
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Facet")]
	public class Facet : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Leaves every backing field null, so each Specified property starts false and each getter
		/// returns its fallback until something is assigned or decoded.
		/// </summary>
		public Facet() {}
		
		/// <summary>
		/// Null means the field was absent on the wire or never assigned. Both the getter and
		/// facet_generatorSpecified read presence from here and nowhere else, so any new code that
		/// sets this field directly must keep that meaning.
		/// </summary>
		private FacetGenerator? _facet_generator;
		/// <summary>
		/// Tag 1 identifies this field in the encoded message, and the same holds for every
		/// ProtoMember number in this class. Renumbering a tag makes existing encoded data decode
		/// into the wrong property. TwosComplement writes the enum's integer value as a plain
		/// varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"facet_generator", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(FacetGenerator))]
		public FacetGenerator facet_generator
		{
			// Reading never reveals absence. An unset field and one explicitly set to
			// FACET_GENERATOR_UNKNOWN return the same member, so callers must check
			// facet_generatorSpecified to tell them apart.
			get { return _facet_generator ?? FacetGenerator.FACET_GENERATOR_UNKNOWN; }
			// Any assignment marks the field present, even when the value equals the fallback. It
			// raises PropertyChanged without comparing against the old value, so assigning the
			// same value twice notifies twice.
			set { _facet_generator = value; this.OnPropertyChanged("facet_generator"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool facet_generatorSpecified
		{
			get { return _facet_generator != null; }
			// Acts only when the requested state differs from the current one. With the field
			// null, true stores the getter's fallback, FACET_GENERATOR_UNKNOWN, so the field
			// becomes present with that value. With the field set, false nulls it. True on a set
			// field, or false on an unset one, changes nothing. This setter raises no
			// PropertyChanged event, so listeners miss presence changes made through it.
			set { if (value == (_facet_generator == null))_facet_generator = value ? this.facet_generator : default(FacetGenerator?); }
		}
		/// <summary>
		/// Located by name through the ShouldSerialize convention, so the field is written only
		/// when present. Renaming the method or the property breaks that lookup silently.
		/// </summary>
		private bool ShouldSerializefacet_generator() { return this.facet_generatorSpecified; }
		/// <summary>
		/// Counterpart found through the Reset convention. It returns the field to the absent state
		/// by going through the Specified setter, so it too raises no event.
		/// </summary>
		private void Resetfacet_generator() { this.facet_generatorSpecified = false; }

		/// <summary>
		/// Uses the same presence pattern as facet_generator, but holds an unsigned value with zero
		/// as its fallback. An explicit 0 is distinguishable from an unset field only through
		/// scaled_confidence_1mSpecified.
		/// </summary>
		private uint? _scaled_confidence_1m;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"scaled_confidence_1m", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint scaled_confidence_1m
		{
			get { return _scaled_confidence_1m ?? default(uint); }
			set { _scaled_confidence_1m = value; this.OnPropertyChanged("scaled_confidence_1m"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool scaled_confidence_1mSpecified
		{
			get { return _scaled_confidence_1m != null; }
			// For example, with the field holding 750, setting this to true keeps 750 and setting
			// it to false discards it. Setting it to true again afterward stores 0, not 750,
			// because the getter then returns the fallback.
			set { if (value == (_scaled_confidence_1m == null))_scaled_confidence_1m = value ? this.scaled_confidence_1m : default(uint?); }
		}
		private bool ShouldSerializescaled_confidence_1m() { return this.scaled_confidence_1mSpecified; }
		private void Resetscaled_confidence_1m() { this.scaled_confidence_1mSpecified = false; }

		private uint? _version;
		/// <summary>
		/// Unlike the other members, this one carries no DefaultValue attribute, so component-model
		/// tools have no declared default to compare it with. Whether it is written still depends
		/// on ShouldSerializeversion.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint version
		{
			// Returns 0 when unset, which cannot be told apart from a stored 0 without
			// versionSpecified.
			get { return _version ?? default(uint); }
			set { _version = value; this.OnPropertyChanged("version"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool versionSpecified
		{
			get { return _version != null; }
			set { if (value == (_version == null))_version = value ? this.version : default(uint?); }
		}
		private bool ShouldSerializeversion() { return this.versionSpecified; }
		private void Resetversion() { this.versionSpecified = false; }

		/// <summary>
		/// This and each later enum attribute repeat the facet_generator pattern exactly. Each
		/// falls back to its own type's UNKNOWN member, and only the type and tag number differ.
		/// </summary>
		private Gender? _gender;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(Gender))]
		public Gender gender
		{
			// The fallback comes from the getter, not from the DefaultValue attribute above, so
			// changing one does not change the other.
			get { return _gender ?? Gender.GENDER_UNKNOWN; }
			set { _gender = value; this.OnPropertyChanged("gender"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool genderSpecified
		{
			get { return _gender != null; }
			set { if (value == (_gender == null))_gender = value ? this.gender : default(Gender?); }
		}
		private bool ShouldSerializegender() { return this.genderSpecified; }
		private void Resetgender() { this.genderSpecified = false; }

		private AgeType? _age_type;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"age_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(AgeType))]
		public AgeType age_type
		{
			get { return _age_type ?? AgeType.AGE_TYPE_UNKNOWN; }
			set { _age_type = value; this.OnPropertyChanged("age_type"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool age_typeSpecified
		{
			get { return _age_type != null; }
			set { if (value == (_age_type == null))_age_type = value ? this.age_type : default(AgeType?); }
		}
		private bool ShouldSerializeage_type() { return this.age_typeSpecified; }
		private void Resetage_type() { this.age_typeSpecified = false; }

		/// <summary>
		/// Color is shared by the hair, upper-clothing, lower-clothing, footwear and vehicle
		/// attributes. Each keeps its own backing field, tag and presence flag even though all fall
		/// back to COLOR_UNKNOWN, so setting one never affects another.
		/// </summary>
		private Color? _hair_color;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"hair_color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(Color))]
		public Color hair_color
		{
			get { return _hair_color ?? Color.COLOR_UNKNOWN; }
			set { _hair_color = value; this.OnPropertyChanged("hair_color"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool hair_colorSpecified
		{
			get { return _hair_color != null; }
			// With the field null, true stores COLOR_UNKNOWN as an explicit value. From then on,
			// hair_colorSpecified reports true and the field is written to the wire.
			set { if (value == (_hair_color == null))_hair_color = value ? this.hair_color : default(Color?); }
		}
		private bool ShouldSerializehair_color() { return this.hair_colorSpecified; }
		private void Resethair_color() { this.hair_colorSpecified = false; }

		private HairLengthType? _hair_length_type;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"hair_length_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(HairLengthType))]
		public HairLengthType hair_length_type
		{
			get { return _hair_length_type ?? HairLengthType.HAIR_LENGTH_TYPE_UNKNOWN; }
			set { _hair_length_type = value; this.OnPropertyChanged("hair_length_type"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool hair_length_typeSpecified
		{
			get { return _hair_length_type != null; }
			set { if (value == (_hair_length_type == null))_hair_length_type = value ? this.hair_length_type : default(HairLengthType?); }
		}
		private bool ShouldSerializehair_length_type() { return this.hair_length_typeSpecified; }
		private void Resethair_length_type() { this.hair_length_typeSpecified = false; }

		private ClothesUpperBody? _clothes_upper_body;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"clothes_upper_body", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ClothesUpperBody))]
		public ClothesUpperBody clothes_upper_body
		{
			get { return _clothes_upper_body ?? ClothesUpperBody.CLOTHES_UPPER_BODY_UNKNOWN; }
			set { _clothes_upper_body = value; this.OnPropertyChanged("clothes_upper_body"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool clothes_upper_bodySpecified
		{
			get { return _clothes_upper_body != null; }
			set { if (value == (_clothes_upper_body == null))_clothes_upper_body = value ? this.clothes_upper_body : default(ClothesUpperBody?); }
		}
		private bool ShouldSerializeclothes_upper_body() { return this.clothes_upper_bodySpecified; }
		private void Resetclothes_upper_body() { this.clothes_upper_bodySpecified = false; }

		private Color? _clothes_upper_body_color;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"clothes_upper_body_color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(Color))]
		public Color clothes_upper_body_color
		{
			get { return _clothes_upper_body_color ?? Color.COLOR_UNKNOWN; }
			set { _clothes_upper_body_color = value; this.OnPropertyChanged("clothes_upper_body_color"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool clothes_upper_body_colorSpecified
		{
			get { return _clothes_upper_body_color != null; }
			set { if (value == (_clothes_upper_body_color == null))_clothes_upper_body_color = value ? this.clothes_upper_body_color : default(Color?); }
		}
		private bool ShouldSerializeclothes_upper_body_color() { return this.clothes_upper_body_colorSpecified; }
		private void Resetclothes_upper_body_color() { this.clothes_upper_body_colorSpecified = false; }

		/// <summary>
		/// Pattern is shared with the lower-clothing attribute at tag 13. Each has its own backing
		/// field, so setting one never marks the other present.
		/// </summary>
		private Pattern? _clothes_upper_body_pattern;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"clothes_upper_body_pattern", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(Pattern))]
		public Pattern clothes_upper_body_pattern
		{
			get { return _clothes_upper_body_pattern ?? Pattern.PATTERN_UNKNOWN; }
			set { _clothes_upper_body_pattern = value; this.OnPropertyChanged("clothes_upper_body_pattern"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool clothes_upper_body_patternSpecified
		{
			get { return _clothes_upper_body_pattern != null; }
			set { if (value == (_clothes_upper_body_pattern == null))_clothes_upper_body_pattern = value ? this.clothes_upper_body_pattern : default(Pattern?); }
		}
		private bool ShouldSerializeclothes_upper_body_pattern() { return this.clothes_upper_body_patternSpecified; }
		private void Resetclothes_upper_body_pattern() { this.clothes_upper_body_patternSpecified = false; }

		private ClothesLowerBody? _clothes_lower_body;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"clothes_lower_body", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ClothesLowerBody))]
		public ClothesLowerBody clothes_lower_body
		{
			get { return _clothes_lower_body ?? ClothesLowerBody.CLOTHES_LOWER_BODY_UNKNOWN; }
			set { _clothes_lower_body = value; this.OnPropertyChanged("clothes_lower_body"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool clothes_lower_bodySpecified
		{
			get { return _clothes_lower_body != null; }
			set { if (value == (_clothes_lower_body == null))_clothes_lower_body = value ? this.clothes_lower_body : default(ClothesLowerBody?); }
		}
		private bool ShouldSerializeclothes_lower_body() { return this.clothes_lower_bodySpecified; }
		private void Resetclothes_lower_body() { this.clothes_lower_bodySpecified = false; }

		private Color? _clothes_lower_body_color;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"clothes_lower_body_color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(Color))]
		public Color clothes_lower_body_color
		{
			get { return _clothes_lower_body_color ?? Color.COLOR_UNKNOWN; }
			set { _clothes_lower_body_color = value; this.OnPropertyChanged("clothes_lower_body_color"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool clothes_lower_body_colorSpecified
		{
			get { return _clothes_lower_body_color != null; }
			set { if (value == (_clothes_lower_body_color == null))_clothes_lower_body_color = value ? this.clothes_lower_body_color : default(Color?); }
		}
		private bool ShouldSerializeclothes_lower_body_color() { return this.clothes_lower_body_colorSpecified; }
		private void Resetclothes_lower_body_color() { this.clothes_lower_body_colorSpecified = false; }

		private Pattern? _clothes_lower_body_pattern;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"clothes_lower_body_pattern", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(Pattern))]
		public Pattern clothes_lower_body_pattern
		{
			get { return _clothes_lower_body_pattern ?? Pattern.PATTERN_UNKNOWN; }
			set { _clothes_lower_body_pattern = value; this.OnPropertyChanged("clothes_lower_body_pattern"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool clothes_lower_body_patternSpecified
		{
			get { return _clothes_lower_body_pattern != null; }
			set { if (value == (_clothes_lower_body_pattern == null))_clothes_lower_body_pattern = value ? this.clothes_lower_body_pattern : default(Pattern?); }
		}
		private bool ShouldSerializeclothes_lower_body_pattern() { return this.clothes_lower_body_patternSpecified; }
		private void Resetclothes_lower_body_pattern() { this.clothes_lower_body_patternSpecified = false; }

		private Color? _footwear_color;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"footwear_color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(Color))]
		public Color footwear_color
		{
			get { return _footwear_color ?? Color.COLOR_UNKNOWN; }
			set { _footwear_color = value; this.OnPropertyChanged("footwear_color"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool footwear_colorSpecified
		{
			get { return _footwear_color != null; }
			set { if (value == (_footwear_color == null))_footwear_color = value ? this.footwear_color : default(Color?); }
		}
		private bool ShouldSerializefootwear_color() { return this.footwear_colorSpecified; }
		private void Resetfootwear_color() { this.footwear_colorSpecified = false; }

		/// <summary>
		/// Falls back to CARRYING_UNKNOWN. As with every attribute here, a present value is
		/// serialized even when it equals that fallback.
		/// </summary>
		private Carrying? _carrying;
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"carrying", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(Carrying))]
		public Carrying carrying
		{
			get { return _carrying ?? Carrying.CARRYING_UNKNOWN; }
			set { _carrying = value; this.OnPropertyChanged("carrying"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool carryingSpecified
		{
			get { return _carrying != null; }
			set { if (value == (_carrying == null))_carrying = value ? this.carrying : default(Carrying?); }
		}
		private bool ShouldSerializecarrying() { return this.carryingSpecified; }
		private void Resetcarrying() { this.carryingSpecified = false; }

		private Color? _vehicle_color;
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"vehicle_color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(Color))]
		public Color vehicle_color
		{
			get { return _vehicle_color ?? Color.COLOR_UNKNOWN; }
			set { _vehicle_color = value; this.OnPropertyChanged("vehicle_color"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool vehicle_colorSpecified
		{
			get { return _vehicle_color != null; }
			set { if (value == (_vehicle_color == null))_vehicle_color = value ? this.vehicle_color : default(Color?); }
		}
		private bool ShouldSerializevehicle_color() { return this.vehicle_colorSpecified; }
		private void Resetvehicle_color() { this.vehicle_colorSpecified = false; }

		private VehicleType? _vehicle_type;
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"vehicle_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(VehicleType))]
		public VehicleType vehicle_type
		{
			get { return _vehicle_type ?? VehicleType.VEHICLE_TYPE_UNKNOWN; }
			set { _vehicle_type = value; this.OnPropertyChanged("vehicle_type"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool vehicle_typeSpecified
		{
			get { return _vehicle_type != null; }
			set { if (value == (_vehicle_type == null))_vehicle_type = value ? this.vehicle_type : default(VehicleType?); }
		}
		private bool ShouldSerializevehicle_type() { return this.vehicle_typeSpecified; }
		private void Resetvehicle_type() { this.vehicle_typeSpecified = false; }

		/// <summary>
		/// Tag 18 is the highest tag used in this class. An added attribute needs a tag not already
		/// taken here, so that existing encoded data still decodes into the right properties.
		/// </summary>
		private Presence? _face_mask_presence;
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"face_mask_presence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(Presence))]
		public Presence face_mask_presence
		{
			get { return _face_mask_presence ?? Presence.PRESENCE_UNKNOWN; }
			set { _face_mask_presence = value; this.OnPropertyChanged("face_mask_presence"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool face_mask_presenceSpecified
		{
			get { return _face_mask_presence != null; }
			set { if (value == (_face_mask_presence == null))_face_mask_presence = value ? this.face_mask_presence : default(Presence?); }
		}
		private bool ShouldSerializeface_mask_presence() { return this.face_mask_presenceSpecified; }
		private void Resetface_mask_presence() { this.face_mask_presenceSpecified = false; }

		/// <summary>
		/// Holds wire fields whose tags match no declared member, so re-serializing the object
		/// writes them back out. It stays null until the library needs somewhere to put such data.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// The explicit interface implementation keeps this hook off the public surface. The shared
		/// helper allocates into extensionObject through the ref only when createIfMissing is true,
		/// and otherwise may return null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

		/// <inheritdoc />
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		/// <inheritdoc />
		protected virtual void OnPropertyChanged(string propertyName)
			=> this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
	}

}
