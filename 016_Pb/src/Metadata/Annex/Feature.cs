/*
 * Describes one extracted feature for protobuf-net: a data reference plus version, major_version,
 * family and extraction type. Each scalar keeps a nullable backing field, so an unset field is
 * left out of the output and its getter returns a fallback. The fallback is 0 for the numbers, a
 * non-null string for family and EXTRACTION_TYPE_UNKNOWN for type.
 */
namespace Pb.Metadata.Annex
{
    [global::System.SerializableAttribute()]
    [global::ProtoBuf.ProtoContractAttribute(Name=@"Feature")]
    public class Feature : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// version (tag 1) and major_version (tag 3) are separate fields; nothing here derives one
        /// from the other.
        /// </summary>
        private uint? _version;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint version
        {
            get => _version ?? default;
            set { _version = value; OnPropertyChanged("version"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool versionSpecified
        {
            get => _version != null;
            set { if (value == (_version == null)) _version = value ? this.version : (uint?)null; }
        }
        private bool ShouldSerializeversion() => versionSpecified;
        private void Resetversion() => versionSpecified = false;

        /// <summary>
        /// A null data reference means no data is attached.
        /// </summary>
        private DataRef _data;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DataRef data
        {
            get => _data;
            set { _data = value; OnPropertyChanged("data"); }
        }

        private uint? _major_version;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"major_version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint major_version
        {
            get => _major_version ?? default;
            set { _major_version = value; OnPropertyChanged("major_version"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool major_versionSpecified
        {
            get => _major_version != null;
            set { if (value == (_major_version == null)) _major_version = value ? this.major_version : (uint?)null; }
        }
        private bool ShouldSerializemajor_version() => major_versionSpecified;
        private void Resetmajor_version() => major_versionSpecified = false;

        /// <summary>
        /// The getter never returns null; an absent family reads as an empty string. Assigning null
        /// through the setter clears presence, so the field is then not serialized.
        /// </summary>
        private string _family;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "family")]
        [global::System.ComponentModel.DefaultValue("")]
        public string family
        {
            get => _family ?? "";
            set { _family = value; OnPropertyChanged("family"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool familySpecified
        {
            get => _family != null;
            // Setting familySpecified to true while absent stores the getter's fallback, making
            // the field present and written. Setting it to false nulls the field.
            set { if (value == (_family == null)) _family = value ? this.family : null; }
        }
        private bool ShouldSerializefamily() => familySpecified;
        private void Resetfamily() => familySpecified = false;

        /// <summary>
        /// An absent type reads as EXTRACTION_TYPE_UNKNOWN. Because presence is tracked separately,
        /// an explicitly assigned EXTRACTION_TYPE_UNKNOWN is still written, while an unset one is
        /// not.
        /// </summary>
        private ExtractionType? _type;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ExtractionType type
        {
            get => _type ?? ExtractionType.EXTRACTION_TYPE_UNKNOWN;
            set { _type = value; OnPropertyChanged("type"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool typeSpecified
        {
            get => _type != null;
            // Turning typeSpecified on while absent stores EXTRACTION_TYPE_UNKNOWN as a real
            // value.
            set { if (value == (_type == null)) _type = value ? this.type : (ExtractionType?)null; }
        }
        private bool ShouldSerializetype() => typeSpecified;
        private void Resettype() => typeSpecified = false;
#pragma warning disable CS0067
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
#pragma warning restore CS0067
        protected virtual void OnPropertyChanged(string propertyName) { if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
