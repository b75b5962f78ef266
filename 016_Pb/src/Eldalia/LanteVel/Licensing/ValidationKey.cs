/*
 * Defines a protobuf validation key message under fields 1 to 8. It holds repeated product keys,
 * two nested messages (fingerprint and siteFingerprint), an unsigned version and
 * trialLicenseEdition, the serverId and sku strings, and a ValidationKeyTypes type. Scalars and
 * strings use nullable storage with defaulting getters and Specified flags, so absent fields are
 * omitted when writing and read back as 0, "" or VALIDATION_TYPE__ACTIVATION. The nested messages
 * have no Specified flag; a null reference marks them absent. Value setters raise PropertyChanged,
 * but list edits and flag toggles do not.
 */
namespace Pb.CmnSys.Licensing
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ValidationKey")]
    public class ValidationKey : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Field 1 is repeated. The list object stays fixed for the instance's lifetime and is
        /// filled by adding, so anyone holding the reference sees every change.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _productKeys = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(1, Name = "productKeys", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> productKeys
        {
            get { return _productKeys; }
        }

        /// <summary>
        /// This stays null until assigned or deserialized, and the getter returns it directly, so
        /// code reading fingerprint must handle null.
        /// </summary>
        private Fingerprint _fingerprint = default(Fingerprint);
        /// <summary>
        /// DefaultValue(null) marks null as the default for tools that honor the attribute, and a
        /// null reference is skipped when writing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "fingerprint", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Fingerprint fingerprint
        {
            get { return _fingerprint; }
            // Assignment reports only the reference change; edits made inside the assigned object
            // are not reported through this class.
            set { _fingerprint = value;
            OnPropertyChanged("fingerprint");
            }
        }

        private uint? _version;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint version
        {
            // An unset version reads as 0; versionSpecified tells whether 0 was actually set.
            get { return _version ?? default(uint); }
            set { _version = value;
            OnPropertyChanged("version");
            }
        }


        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool versionSpecified
        {
            get { return _version != null; }
            // Setting the flag true on an unset version stores 0, and setting it false clears it;
            // toggling to the current state is a no-op.
            set { if (value == (_version == null))_version = value ? this.version : (uint?)null; }
        }
        private bool ShouldSerializeversion() { return versionSpecified; }
        private void Resetversion() { versionSpecified = false; }

        private string _serverId = default(string);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "serverId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string serverId
        {
            // A null id reads as "", and assigning null through the setter makes it absent again.
            get { return _serverId ?? ""; }
            set { _serverId = value;
            OnPropertyChanged("serverId");
            }
        }


        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool serverIdSpecified
        {
            get { return _serverId != null; }
            set { if (value == (_serverId == null))_serverId = value ? this.serverId : (string)null; }
        }
        private bool ShouldSerializeserverId() { return serverIdSpecified; }
        private void ResetserverId() { serverIdSpecified = false; }

        /// <summary>
        /// The field is nullable so an explicit VALIDATION_TYPE__ACTIVATION is still written, while
        /// an absent type reads as the same value.
        /// </summary>
        private ValidationKeyTypes? _type;
        /// <summary>
        /// The enum is written as its underlying integer in varint form.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ValidationKeyTypes type
        {
            get { return _type ?? ValidationKeyTypes.VALIDATION_TYPE__ACTIVATION; }
            set { _type = value;
            OnPropertyChanged("type");
            }
        }


        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool typeSpecified
        {
            get { return _type != null; }
            // When unset, setting typeSpecified true stores VALIDATION_TYPE__ACTIVATION through
            // the getter, and setting it false clears it.
            set { if (value == (_type == null))_type = value ? this.type : (ValidationKeyTypes?)null; }
        }
        private bool ShouldSerializetype() { return typeSpecified; }
        private void Resettype() { typeSpecified = false; }

        private uint? _trialLicenseEdition;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = "trialLicenseEdition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint trialLicenseEdition
        {
            // An absent value reads as 0; check trialLicenseEditionSpecified when 0 may be a real
            // value.
            get { return _trialLicenseEdition ?? default(uint); }
            set { _trialLicenseEdition = value;
            OnPropertyChanged("trialLicenseEdition");
            }
        }


        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool trialLicenseEditionSpecified
        {
            get { return _trialLicenseEdition != null; }
            set { if (value == (_trialLicenseEdition == null))_trialLicenseEdition = value ? this.trialLicenseEdition : (uint?)null; }
        }
        private bool ShouldSerializetrialLicenseEdition() { return trialLicenseEditionSpecified; }
        private void ResettrialLicenseEdition() { trialLicenseEditionSpecified = false; }

        private string _sku = default(string);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "sku", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sku
        {
            // Null maps to "", so readers need no null check.
            get { return _sku ?? ""; }
            set { _sku = value;
            OnPropertyChanged("sku");
            }
        }


        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool skuSpecified
        {
            get { return _sku != null; }
            // Turning the flag on for a null sku stores ""; turning it off sets null so field 7 is
            // left out.
            set { if (value == (_sku == null))_sku = value ? this.sku : (string)null; }
        }
        private bool ShouldSerializesku() { return skuSpecified; }
        private void Resetsku() { skuSpecified = false; }

        private SiteFingerprint _siteFingerprint = default(SiteFingerprint);
        /// <summary>
        /// This second nested message, field 8, follows the same null-means-absent rule as
        /// fingerprint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "siteFingerprint", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SiteFingerprint siteFingerprint
        {
            get { return _siteFingerprint; }
            set { _siteFingerprint = value;
            OnPropertyChanged("siteFingerprint");
            }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the handler to a local avoids a null call if the last subscriber detaches
            // after the check.
            var handler = this.PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Undeclared fields from deserialization are kept so they survive being written back.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
