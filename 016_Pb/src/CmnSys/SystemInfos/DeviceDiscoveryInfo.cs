/*
 * Describes a discovered device as a protobuf-net message whose fields are all optional: ids,
 * enums, text such as name, address and firmware version, nested string and id messages, a flag,
 * and a repeated list of ApiInfo. Scalar and enum fields keep a nullable backing value, so an
 * unset field can be told apart from one set to its default. Each such field has a Specified
 * property plus ShouldSerialize and Reset methods, which protobuf-net finds by name to skip or
 * clear it. Every property setter raises PropertyChanged, but the Specified setters and list edits
 * do not. Fields this class does not declare are kept in the extension object.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.CmnSys.SystemInfos
{
    [Serializable, ProtoContract(Name = @"DeviceDiscoveryInfo")]
    public class DeviceDiscoveryInfo : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Message-typed fields have no Specified partner. Null is their only absent state, and
        /// nothing is written for them while they are null.
        /// </summary>
        private Gid _device_gid;
        private string _device_id;

        private RootType? _root_type;

        private string _physical_address;
        private string _display_name;
        private readonly List<ApiInfo> _api_infos = new List<ApiInfo>();
        private RootMfrStrings _root_mfr_strings;
        private DeviceUserStrings _user_strings;

        private DeviceFormFactor? _form_factor;

        private string _firmware_version;

        private DeviceMfg? _mfg;
        private Gid _endpoint_reference_device_gid;

        private bool? _factory_default;
        private IExtension extensionObject;
        [DefaultValue(null)]
        [ProtoMember(1, IsRequired = false, Name = @"device_gid", DataFormat = DataFormat.Default)]
        public Gid device_gid
        {
            get => _device_gid;
            set
            {
                _device_gid = value;
                OnPropertyChanged(nameof(device_gid));
            }
        }

        [ProtoMember(3, IsRequired = false, Name = @"device_id", DataFormat = DataFormat.Default)]
        public string device_id
        {
            // Reads an empty string when unset, so an absent id looks the same as an empty one
            // unless device_idSpecified is checked. Assigning null through the setter makes the
            // field absent again.
            get => _device_id ?? "";
            set
            {
                _device_id = value;
                OnPropertyChanged(nameof(device_id));
            }
        }

        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool device_idSpecified
        {
            get => _device_id != null;
            set
            {
                // Example: with _device_id null, setting true passes the check (true == true) and
                // stores the getter's "", which makes an empty id present. Setting true again
                // fails the check and keeps the stored text. Setting false clears it to null.
                if (value == (_device_id == null))
                    _device_id = value ? device_id : (string)null;
            }
        }
        /// <summary>
        /// This method is private but is invoked by reflection during encoding. Returning false
        /// leaves tag 3 out of the output.
        /// </summary>
        private bool ShouldSerializedevice_id() => device_idSpecified;
        private void Resetdevice_id() => device_idSpecified = false;
        /// <summary>
        /// Tag numbers such as 4 are the field's identity on the wire, so changing them breaks the
        /// decoding of data that was written earlier. Enums are encoded as plain varints.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"root_type", DataFormat = DataFormat.TwosComplement)]
        public RootType root_type
        {
            // An absent value reads as ROOT_TYPE_UNKNOWN. Setting root_typeSpecified to true on an
            // absent field stores that member as a present value.
            get => _root_type ?? RootType.ROOT_TYPE_UNKNOWN;
            set
            {
                _root_type = value;
                OnPropertyChanged(nameof(root_type));
            }
        }

        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool root_typeSpecified
        {
            get => _root_type != null;
            set
            {
                if (value == (_root_type == null))
                    _root_type = value ? root_type : (RootType?)null;
            }
        }

        private bool ShouldSerializeroot_type() => root_typeSpecified;
        private void Resetroot_type() => root_typeSpecified = false;

        [ProtoMember(5, IsRequired = false, Name = @"physical_address", DataFormat = DataFormat.Default)]
        public string physical_address
        {
            get => _physical_address ?? "";
            set
            {
                _physical_address = value;
                OnPropertyChanged(nameof(physical_address));
            }
        }

        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool physical_addressSpecified
        {
            get => _physical_address != null;
            set
            {
                if (value == (_physical_address == null))
                    _physical_address = value ? physical_address : (string)null;
            }
        }
        private bool ShouldSerializephysical_address() => physical_addressSpecified;
        private void Resetphysical_address() => physical_addressSpecified = false;
        [ProtoMember(6, IsRequired = false, Name = @"display_name", DataFormat = DataFormat.Default)]
        public string display_name
        {
            get => _display_name ?? "";
            set
            {
                _display_name = value;
                OnPropertyChanged(nameof(display_name));
            }
        }

        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool display_nameSpecified
        {
            get => _display_name != null;
            set
            {
                if (value == (_display_name == null))
                    _display_name = value ? display_name : (string)null;
            }
        }
        private bool ShouldSerializedisplay_name() => display_nameSpecified;
        private void Resetdisplay_name() => display_nameSpecified = false;
        /// <summary>
        /// The list is created with the object and is read-only, so decoding appends into it and
        /// callers edit it in place. Those edits raise no PropertyChanged.
        /// </summary>
        [ProtoMember(7, Name = @"api_infos", DataFormat = DataFormat.Default)]
        public List<ApiInfo> api_infos => _api_infos;

        /// <summary>
        /// Assigning a new instance raises PropertyChanged for this property, but changes made
        /// inside the nested message are not reported through this object.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(8, IsRequired = false, Name = @"root_mfr_strings", DataFormat = DataFormat.Default)]
        public RootMfrStrings root_mfr_strings
        {
            get => _root_mfr_strings;
            set
            {
                _root_mfr_strings = value;
                OnPropertyChanged(nameof(root_mfr_strings));
            }
        }

        [DefaultValue(null)]
        [ProtoMember(9, IsRequired = false, Name = @"user_strings", DataFormat = DataFormat.Default)]
        public DeviceUserStrings user_strings
        {
            get => _user_strings;
            set
            {
                _user_strings = value;
                OnPropertyChanged(nameof(user_strings));
            }
        }

        [ProtoMember(10, IsRequired = false, Name = @"form_factor", DataFormat = DataFormat.TwosComplement)]
        public DeviceFormFactor form_factor
        {
            // An absent value reads as DEVICE_FORM_FACTOR_UNKNOWN. That value is written only
            // after an explicit assignment or after form_factorSpecified is set to true.
            get => _form_factor ?? DeviceFormFactor.DEVICE_FORM_FACTOR_UNKNOWN;
            set
            {
                _form_factor = value;
                OnPropertyChanged(nameof(form_factor));
            }
        }

        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool form_factorSpecified
        {
            get => _form_factor != null;
            set
            {
                if (value == (_form_factor == null))
                    _form_factor = value ? form_factor : (DeviceFormFactor?)null;
            }
        }

        private bool ShouldSerializeform_factor() => form_factorSpecified;
        private void Resetform_factor() => form_factorSpecified = false;

        [ProtoMember(11, IsRequired = false, Name = @"firmware_version", DataFormat = DataFormat.Default)]
        public string firmware_version
        {
            // Absent and empty both read as "". firmware_versionSpecified is the only way to tell
            // them apart.
            get => _firmware_version ?? "";
            set
            {
                _firmware_version = value;
                OnPropertyChanged(nameof(firmware_version));
            }
        }

        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool firmware_versionSpecified
        {
            get => _firmware_version != null;
            set
            {
                if (value == (_firmware_version == null))
                    _firmware_version = value ? firmware_version : (string)null;
            }
        }
        private bool ShouldSerializefirmware_version() => firmware_versionSpecified;
        private void Resetfirmware_version() => firmware_versionSpecified = false;
        [ProtoMember(12, IsRequired = false, Name = @"mfg", DataFormat = DataFormat.TwosComplement)]
        public DeviceMfg mfg
        {
            // Falls back to DEVICE_MFG_UNKNOWN when unset, in the same way the other enum fields
            // fall back to their UNKNOWN member.
            get => _mfg ?? DeviceMfg.DEVICE_MFG_UNKNOWN;
            set
            {
                _mfg = value;
                OnPropertyChanged(nameof(mfg));
            }
        }

        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool mfgSpecified
        {
            get => _mfg != null;
            set
            {
                if (value == (_mfg == null))
                    _mfg = value ? mfg : (DeviceMfg?)null;
            }
        }

        private bool ShouldSerializemfg() => mfgSpecified;
        private void Resetmfg() => mfgSpecified = false;

        /// <summary>
        /// A second Gid, of the same type as device_gid, that is stored and announced separately
        /// from it.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(13, IsRequired = false, Name = @"endpoint_reference_device_gid", DataFormat = DataFormat.Default)]
        public Gid endpoint_reference_device_gid
        {
            get => _endpoint_reference_device_gid;
            set
            {
                _endpoint_reference_device_gid = value;
                OnPropertyChanged(nameof(endpoint_reference_device_gid));
            }
        }

        [ProtoMember(14, IsRequired = false, Name = @"factory_default", DataFormat = DataFormat.Default)]
        public bool factory_default
        {
            // Unset reads as false, so an explicit false and no value look alike here.
            // factory_defaultSpecified separates them, and only a set value, false included, is
            // written.
            get => _factory_default ?? default;
            set
            {
                _factory_default = value;
                OnPropertyChanged(nameof(factory_default));
            }
        }

        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool factory_defaultSpecified
        {
            get => _factory_default != null;
            set
            {
                // Setting true on an unset field stores false as a present value. Setting false
                // clears whatever was stored.
                if (value == (_factory_default == null))
                    _factory_default = value ? factory_default : (bool?)null;
            }
        }
        private bool ShouldSerializefactory_default() => factory_defaultSpecified;
        private void Resetfactory_default() => factory_defaultSpecified = false;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copies the delegate to a local first, so a handler removed on another thread between
            // the null check and the call cannot lead to a null invocation.
            var tmp = PropertyChanged;
            tmp?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Creates the store for unknown fields only when createIfMissing is true. protobuf-net
        /// uses this store to keep fields that this class does not declare.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
