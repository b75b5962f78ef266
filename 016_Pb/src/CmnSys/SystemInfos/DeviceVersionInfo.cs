/*
 * Holds a device's version details as a protobuf-net message: optional fields numbered 1 to 25,
 * all named deprecated, then a version string at 26 and a device platform at 27. Each optional
 * field is backed by a nullable field, so null means absent on the wire, and the public property
 * hides that by returning a default instead. A Specified flag plus ShouldSerialize and Reset
 * methods expose and change presence, and every value setter raises PropertyChanged for data
 * binding. Unknown fields found while reading are kept in an extension object so they can be
 * written back out.
 */
using System;
using System.ComponentModel;

namespace Pb.CmnSys.SystemInfos
{
    /// <summary>
    /// The contract name and the numbers in each ProtoMember attribute make up the wire identity of
    /// the message. Renumbering a member, or reusing a number for another type, makes old and new
    /// peers misread each other's bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeviceVersionInfo")]
    public class DeviceVersionInfo : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Every optional member follows one pattern: a nullable backing field where null means
        /// "not present". A typed property reads through it with a fallback and writes into it.
        /// Presence and value are kept apart so that an explicit zero or false can still be sent.
        /// </summary>
        private DeprecatedDevicePlatform? _deprecated_device_platform;
        private DeviceBuildType? _deprecated_build_type;
        private uint? _deprecated_base_firm_ver;
        private uint? _deprecated_base_firm_sub_ver;
        private uint? _deprecated_firm_ver;
        private uint? _deprecated_firm_sub_ver;
        private uint? _deprecated_firm_compat_ver;
        private uint? _deprecated_micro_ver;
        private uint? _deprecated_micro_build_num;
        private bool? _deprecated_micro_local_mods;
        private bool? _deprecated_micro_mixed_rev;
        private uint? _deprecated_logic_ver;
        private uint? _deprecated_logic_build_num;
        private bool? _deprecated_logic_local_mods;
        private bool? _deprecated_logic_mixed_rev;
        private uint? _deprecated_boot_ver;
        private uint? _deprecated_boot_build_num;
        private bool? _deprecated_boot_local_mods;
        private bool? _deprecated_boot_mixed_rev;
        private uint? _deprecated_init_ver;
        private uint? _deprecated_init_build_num;
        private bool? _deprecated_init_local_mods;
        private bool? _deprecated_init_mixed_rev;
        private uint? _deprecated_api_proto_ver;
        private uint? _deprecated_api_proto_compat_ver;
        private string _version;
        /// <summary>
        /// Unlike the fields above, this one is not nullable. It always holds a value, starting at
        /// the enum's default, and has no Specified flag to track whether it was ever set.
        /// </summary>
        private DevicePlatform _device_platform = default(DevicePlatform);
        /// <summary>
        /// Storage for fields this class does not declare. It starts null and is filled in by the
        /// IExtensible implementation at the end of the class.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// TwosComplement on an enum means the underlying integer is written as a plain varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"deprecated_device_platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DeprecatedDevicePlatform deprecated_device_platform
        {
            // Reading an absent field gives the UNKNOWN member but leaves the backing field null.
            // A read therefore never marks the field as present.
            get { return _deprecated_device_platform ?? DeprecatedDevicePlatform.DEVICE_PLATFORM_UNKNOWN; }
            // Any assignment makes the field present, even if the value equals the fallback, so
            // writing UNKNOWN here still causes field 1 to be serialized.
            set { _deprecated_device_platform = value; OnPropertyChanged("deprecated_device_platform"); }
        }
        /// <summary>
        /// XmlIgnore keeps the flag out of XML output, and Browsable(false) hides it from property
        /// grids. It is a view of whether the backing field is null, not data of its own.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool deprecated_device_platformSpecified
        {
            get { return _deprecated_device_platform != null; }
            // The assignment runs only when the requested state differs from the current one. For
            // example, setting true while the field is null stores the current getter result
            // (UNKNOWN), making the field present. Setting false while it is present stores null.
            // The other two combinations change nothing, and no PropertyChanged is raised on
            // either path.
            set { if (value == (_deprecated_device_platform == null))_deprecated_device_platform = value ? this.deprecated_device_platform : (DeprecatedDevicePlatform?)null; }
        }
        /// <summary>
        /// Serializers that look up a ShouldSerialize method by name call this one to skip the
        /// field when it is absent. Nothing in this class calls it.
        /// </summary>
        private bool ShouldSerializedeprecated_device_platform() { return deprecated_device_platformSpecified; }
        /// <summary>
        /// Clearing presence through the Specified setter turns the field back into "absent"
        /// instead of storing a default value. This keeps the wire form identical to a message
        /// where the field was never set.
        /// </summary>
        private void Resetdeprecated_device_platform() { deprecated_device_platformSpecified = false; }

        /// <summary>
        /// Field 2 uses the same nullable pattern and varint enum encoding as field 1. Its fallback
        /// when absent is DEVICE_BUILD_TYPE_UNKNOWN.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"deprecated_build_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DeviceBuildType deprecated_build_type
        {
            get { return _deprecated_build_type ?? DeviceBuildType.DEVICE_BUILD_TYPE_UNKNOWN; }
            set { _deprecated_build_type = value; OnPropertyChanged("deprecated_build_type"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool deprecated_build_typeSpecified
        {
            get { return _deprecated_build_type != null; }
            set { if (value == (_deprecated_build_type == null))_deprecated_build_type = value ? this.deprecated_build_type : (DeviceBuildType?)null; }
        }
        private bool ShouldSerializedeprecated_build_type() { return deprecated_build_typeSpecified; }
        private void Resetdeprecated_build_type() { deprecated_build_typeSpecified = false; }

        /// <summary>
        /// FixedSize writes this uint as four little-endian bytes whatever its value, so 1 and
        /// 4294967295 each take four bytes. The peer must expect a fixed 32-bit field here, not a
        /// varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"deprecated_base_firm_ver", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint deprecated_base_firm_ver
        {
            // A result of 0 can mean either "absent" or "explicitly 0". Only
            // deprecated_base_firm_verSpecified can tell the two apart.
            get { return _deprecated_base_firm_ver ?? default(uint); }
            set { _deprecated_base_firm_ver = value; OnPropertyChanged("deprecated_base_firm_ver"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool deprecated_base_firm_verSpecified
        {
            get { return _deprecated_base_firm_ver != null; }
            // Worked example: when the field is absent, setting the flag to true stores 0 and
            // field 3 is then written with value 0. Setting the flag to false afterwards returns
            // the field to null, and field 3 is left out again.
            set { if (value == (_deprecated_base_firm_ver == null))_deprecated_base_firm_ver = value ? this.deprecated_base_firm_ver : (uint?)null; }
        }
        private bool ShouldSerializedeprecated_base_firm_ver() { return deprecated_base_firm_verSpecified; }
        private void Resetdeprecated_base_firm_ver() { deprecated_base_firm_verSpecified = false; }

        /// <summary>
        /// Fields 4 to 8 repeat the fixed-size uint pattern of field 3: a 0 fallback, a nullable
        /// backing field, and a presence flag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"deprecated_base_firm_sub_ver", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint deprecated_base_firm_sub_ver
        {
            get { return _deprecated_base_firm_sub_ver ?? default(uint); }
            set { _deprecated_base_firm_sub_ver = value; OnPropertyChanged("deprecated_base_firm_sub_ver"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool deprecated_base_firm_sub_verSpecified
        {
            get { return _deprecated_base_firm_sub_ver != null; }
            set { if (value == (_deprecated_base_firm_sub_ver == null))_deprecated_base_firm_sub_ver = value ? this.deprecated_base_firm_sub_ver : (uint?)null; }
        }
        private bool ShouldSerializedeprecated_base_firm_sub_ver() { return deprecated_base_firm_sub_verSpecified; }
        private void Resetdeprecated_base_firm_sub_ver() { deprecated_base_firm_sub_verSpecified = false; }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"deprecated_firm_ver", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint deprecated_firm_ver
        {
            get { return _deprecated_firm_ver ?? default(uint); }
            set { _deprecated_firm_ver = value; OnPropertyChanged("deprecated_firm_ver"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool deprecated_firm_verSpecified
        {
            get { return _deprecated_firm_ver != null; }
            set { if (value == (_deprecated_firm_ver == null))_deprecated_firm_ver = value ? this.deprecated_firm_ver : (uint?)null; }
        }
        private bool ShouldSerializedeprecated_firm_ver() { return deprecated_firm_verSpecified; }
        private void Resetdeprecated_firm_ver() { deprecated_firm_verSpecified = false; }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"deprecated_firm_sub_ver", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint deprecated_firm_sub_ver
        {
            get { return _deprecated_firm_sub_ver ?? default(uint); }
            set { _deprecated_firm_sub_ver = value; OnPropertyChanged("deprecated_firm_sub_ver"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool deprecated_firm_sub_verSpecified
        {
            get { return _deprecated_firm_sub_ver != null; }
            // As with the other flags, this setter copies the getter's fallback into the field, so
            // switching it on gives deprecated_firm_sub_ver an explicit 0.
            set { if (value == (_deprecated_firm_sub_ver == null))_deprecated_firm_sub_ver = value ? this.deprecated_firm_sub_ver : (uint?)null; }
        }
        private bool ShouldSerializedeprecated_firm_sub_ver() { return deprecated_firm_sub_verSpecified; }
        private void Resetdeprecated_firm_sub_ver() { deprecated_firm_sub_verSpecified = false; }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"deprecated_firm_compat_ver", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint deprecated_firm_compat_ver
        {
            get { return _deprecated_firm_compat_ver ?? default(uint); }
            set { _deprecated_firm_compat_ver = value; OnPropertyChanged("deprecated_firm_compat_ver"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool deprecated_firm_compat_verSpecified
        {
            get { return _deprecated_firm_compat_ver != null; }
            // Switching presence on here yields a stored 0, which is then serialized as a
            // four-byte fixed field numbered 7.
            set { if (value == (_deprecated_firm_compat_ver == null))_deprecated_firm_compat_ver = value ? this.deprecated_firm_compat_ver : (uint?)null; }
        }
        private bool ShouldSerializedeprecated_firm_compat_ver() { return deprecated_firm_compat_verSpecified; }
        private void Resetdeprecated_firm_compat_ver() { deprecated_firm_compat_verSpecified = false; }

        /// <summary>
        /// The micro, logic, boot and init members form four groups of four: a fixed-size version,
        /// a varint build number, and two bool flags. They occupy fields 8–11, 12–15, 16–19 and
        /// 20–23 in that order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"deprecated_micro_ver", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint deprecated_micro_ver
        {
            get { return _deprecated_micro_ver ?? default(uint); }
            set { _deprecated_micro_ver = value; OnPropertyChanged("deprecated_micro_ver"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool deprecated_micro_verSpecified
        {
            get { return _deprecated_micro_ver != null; }
            set { if (value == (_deprecated_micro_ver == null))_deprecated_micro_ver = value ? this.deprecated_micro_ver : (uint?)null; }
        }
        private bool ShouldSerializedeprecated_micro_ver() { return deprecated_micro_verSpecified; }
        private void Resetdeprecated_micro_ver() { deprecated_micro_verSpecified = false; }

        /// <summary>
        /// Unlike the version fields, build numbers use TwosComplement, which writes a varint. A
        /// build number of 300 takes two bytes this way, against four for a fixed-size field.
        /// Changing the format would break peers that decode the other wire type.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"deprecated_micro_build_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint deprecated_micro_build_num
        {
            get { return _deprecated_micro_build_num ?? default(uint); }
            set { _deprecated_micro_build_num = value; OnPropertyChanged("deprecated_micro_build_num"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool deprecated_micro_build_numSpecified
        {
            get { return _deprecated_micro_build_num != null; }
            set { if (value == (_deprecated_micro_build_num == null))_deprecated_micro_build_num = value ? this.deprecated_micro_build_num : (uint?)null; }
        }
        private bool ShouldSerializedeprecated_micro_build_num() { return deprecated_micro_build_numSpecified; }
        private void Resetdeprecated_micro_build_num() { deprecated_micro_build_numSpecified = false; }

        /// <summary>
        /// Default format for a bool writes a varint of 0 or 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"deprecated_micro_local_mods", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool deprecated_micro_local_mods
        {
            // An absent flag reads as false, exactly like one explicitly set to false. Check the
            // Specified property to tell the two apart.
            get { return _deprecated_micro_local_mods ?? default(bool); }
            set { _deprecated_micro_local_mods = value; OnPropertyChanged("deprecated_micro_local_mods"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool deprecated_micro_local_modsSpecified
        {
            get { return _deprecated_micro_local_mods != null; }
            // Switching presence on stores false, because that is what the getter returns for an
            // absent field. The field is then serialized with the value false.
            set { if (value == (_deprecated_micro_local_mods == null))_deprecated_micro_local_mods = value ? this.deprecated_micro_local_mods : (bool?)null; }
        }
        private bool ShouldSerializedeprecated_micro_local_mods() { return deprecated_micro_local_modsSpecified; }
        private void Resetdeprecated_micro_local_mods() { deprecated_micro_local_modsSpecified = false; }

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"deprecated_micro_mixed_rev", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool deprecated_micro_mixed_rev
        {
            get { return _deprecated_micro_mixed_rev ?? default(bool); }
            set { _deprecated_micro_mixed_rev = value; OnPropertyChanged("deprecated_micro_mixed_rev"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool deprecated_micro_mixed_revSpecified
        {
            get { return _deprecated_micro_mixed_rev != null; }
            set { if (value == (_deprecated_micro_mixed_rev == null))_deprecated_micro_mixed_rev = value ? this.deprecated_micro_mixed_rev : (bool?)null; }
        }
        private bool ShouldSerializedeprecated_micro_mixed_rev() { return deprecated_micro_mixed_revSpecified; }
        private void Resetdeprecated_micro_mixed_rev() { deprecated_micro_mixed_revSpecified = false; }

        /// <summary>
        /// Field 12 opens the logic group. It is a fixed-size uint like the micro version in field
        /// 8.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"deprecated_logic_ver", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint deprecated_logic_ver
        {
            get { return _deprecated_logic_ver ?? default(uint); }
            set { _deprecated_logic_ver = value; OnPropertyChanged("deprecated_logic_ver"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool deprecated_logic_verSpecified
        {
            get { return _deprecated_logic_ver != null; }
            set { if (value == (_deprecated_logic_ver == null))_deprecated_logic_ver = value ? this.deprecated_logic_ver : (uint?)null; }
        }
        private bool ShouldSerializedeprecated_logic_ver() { return deprecated_logic_verSpecified; }
        private void Resetdeprecated_logic_ver() { deprecated_logic_verSpecified = false; }

        /// <summary>
        /// The build number at field 13 is a varint, matching the build-number encoding of fields
        /// 9, 17 and 21.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"deprecated_logic_build_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint deprecated_logic_build_num
        {
            get { return _deprecated_logic_build_num ?? default(uint); }
            set { _deprecated_logic_build_num = value; OnPropertyChanged("deprecated_logic_build_num"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool deprecated_logic_build_numSpecified
        {
            get { return _deprecated_logic_build_num != null; }
            set { if (value == (_deprecated_logic_build_num == null))_deprecated_logic_build_num = value ? this.deprecated_logic_build_num : (uint?)null; }
        }
        private bool ShouldSerializedeprecated_logic_build_num() { return deprecated_logic_build_numSpecified; }
        private void Resetdeprecated_logic_build_num() { deprecated_logic_build_numSpecified = false; }

        /// <summary>
        /// Fields 14 and 15 hold the logic group's two bool flags, with the same absent-means-false
        /// fallback as fields 10 and 11.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"deprecated_logic_local_mods", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool deprecated_logic_local_mods
        {
            get { return _deprecated_logic_local_mods ?? default(bool); }
            set { _deprecated_logic_local_mods = value; OnPropertyChanged("deprecated_logic_local_mods"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool deprecated_logic_local_modsSpecified
        {
            get { return _deprecated_logic_local_mods != null; }
            set { if (value == (_deprecated_logic_local_mods == null))_deprecated_logic_local_mods = value ? this.deprecated_logic_local_mods : (bool?)null; }
        }
        private bool ShouldSerializedeprecated_logic_local_mods() { return deprecated_logic_local_modsSpecified; }
        private void Resetdeprecated_logic_local_mods() { deprecated_logic_local_modsSpecified = false; }

        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"deprecated_logic_mixed_rev", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool deprecated_logic_mixed_rev
        {
            get { return _deprecated_logic_mixed_rev ?? default(bool); }
            set { _deprecated_logic_mixed_rev = value; OnPropertyChanged("deprecated_logic_mixed_rev"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool deprecated_logic_mixed_revSpecified
        {
            get { return _deprecated_logic_mixed_rev != null; }
            set { if (value == (_deprecated_logic_mixed_rev == null))_deprecated_logic_mixed_rev = value ? this.deprecated_logic_mixed_rev : (bool?)null; }
        }
        private bool ShouldSerializedeprecated_logic_mixed_rev() { return deprecated_logic_mixed_revSpecified; }
        private void Resetdeprecated_logic_mixed_rev() { deprecated_logic_mixed_revSpecified = false; }

        /// <summary>
        /// Field 16 opens the boot group. It is encoded like the micro and logic versions.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"deprecated_boot_ver", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint deprecated_boot_ver
        {
            get { return _deprecated_boot_ver ?? default(uint); }
            set { _deprecated_boot_ver = value; OnPropertyChanged("deprecated_boot_ver"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool deprecated_boot_verSpecified
        {
            get { return _deprecated_boot_ver != null; }
            set { if (value == (_deprecated_boot_ver == null))_deprecated_boot_ver = value ? this.deprecated_boot_ver : (uint?)null; }
        }
        private bool ShouldSerializedeprecated_boot_ver() { return deprecated_boot_verSpecified; }
        private void Resetdeprecated_boot_ver() { deprecated_boot_verSpecified = false; }

        /// <summary>
        /// The boot build number at field 17 is a varint like the other build numbers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"deprecated_boot_build_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint deprecated_boot_build_num
        {
            get { return _deprecated_boot_build_num ?? default(uint); }
            set { _deprecated_boot_build_num = value; OnPropertyChanged("deprecated_boot_build_num"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool deprecated_boot_build_numSpecified
        {
            get { return _deprecated_boot_build_num != null; }
            set { if (value == (_deprecated_boot_build_num == null))_deprecated_boot_build_num = value ? this.deprecated_boot_build_num : (uint?)null; }
        }
        private bool ShouldSerializedeprecated_boot_build_num() { return deprecated_boot_build_numSpecified; }
        private void Resetdeprecated_boot_build_num() { deprecated_boot_build_numSpecified = false; }

        /// <summary>
        /// Fields 18 and 19 are the boot group's bool flags and follow the same presence rules.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"deprecated_boot_local_mods", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool deprecated_boot_local_mods
        {
            get { return _deprecated_boot_local_mods ?? default(bool); }
            set { _deprecated_boot_local_mods = value; OnPropertyChanged("deprecated_boot_local_mods"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool deprecated_boot_local_modsSpecified
        {
            get { return _deprecated_boot_local_mods != null; }
            set { if (value == (_deprecated_boot_local_mods == null))_deprecated_boot_local_mods = value ? this.deprecated_boot_local_mods : (bool?)null; }
        }
        private bool ShouldSerializedeprecated_boot_local_mods() { return deprecated_boot_local_modsSpecified; }
        private void Resetdeprecated_boot_local_mods() { deprecated_boot_local_modsSpecified = false; }

        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"deprecated_boot_mixed_rev", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool deprecated_boot_mixed_rev
        {
            get { return _deprecated_boot_mixed_rev ?? default(bool); }
            set { _deprecated_boot_mixed_rev = value; OnPropertyChanged("deprecated_boot_mixed_rev"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool deprecated_boot_mixed_revSpecified
        {
            get { return _deprecated_boot_mixed_rev != null; }
            set { if (value == (_deprecated_boot_mixed_rev == null))_deprecated_boot_mixed_rev = value ? this.deprecated_boot_mixed_rev : (bool?)null; }
        }
        private bool ShouldSerializedeprecated_boot_mixed_rev() { return deprecated_boot_mixed_revSpecified; }
        private void Resetdeprecated_boot_mixed_rev() { deprecated_boot_mixed_revSpecified = false; }

        /// <summary>
        /// Field 20 opens the init group, the last of the four, with the same fixed-size version
        /// encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"deprecated_init_ver", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint deprecated_init_ver
        {
            get { return _deprecated_init_ver ?? default(uint); }
            set { _deprecated_init_ver = value; OnPropertyChanged("deprecated_init_ver"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool deprecated_init_verSpecified
        {
            get { return _deprecated_init_ver != null; }
            set { if (value == (_deprecated_init_ver == null))_deprecated_init_ver = value ? this.deprecated_init_ver : (uint?)null; }
        }
        private bool ShouldSerializedeprecated_init_ver() { return deprecated_init_verSpecified; }
        private void Resetdeprecated_init_ver() { deprecated_init_verSpecified = false; }

        /// <summary>
        /// The init build number at field 21 is a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"deprecated_init_build_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint deprecated_init_build_num
        {
            get { return _deprecated_init_build_num ?? default(uint); }
            set { _deprecated_init_build_num = value; OnPropertyChanged("deprecated_init_build_num"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool deprecated_init_build_numSpecified
        {
            get { return _deprecated_init_build_num != null; }
            set { if (value == (_deprecated_init_build_num == null))_deprecated_init_build_num = value ? this.deprecated_init_build_num : (uint?)null; }
        }
        private bool ShouldSerializedeprecated_init_build_num() { return deprecated_init_build_numSpecified; }
        private void Resetdeprecated_init_build_num() { deprecated_init_build_numSpecified = false; }

        /// <summary>
        /// Fields 22 and 23 are the init group's bool flags.
        /// </summary>
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"deprecated_init_local_mods", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool deprecated_init_local_mods
        {
            get { return _deprecated_init_local_mods ?? default(bool); }
            set { _deprecated_init_local_mods = value; OnPropertyChanged("deprecated_init_local_mods"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool deprecated_init_local_modsSpecified
        {
            get { return _deprecated_init_local_mods != null; }
            set { if (value == (_deprecated_init_local_mods == null))_deprecated_init_local_mods = value ? this.deprecated_init_local_mods : (bool?)null; }
        }
        private bool ShouldSerializedeprecated_init_local_mods() { return deprecated_init_local_modsSpecified; }
        private void Resetdeprecated_init_local_mods() { deprecated_init_local_modsSpecified = false; }

        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"deprecated_init_mixed_rev", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool deprecated_init_mixed_rev
        {
            get { return _deprecated_init_mixed_rev ?? default(bool); }
            set { _deprecated_init_mixed_rev = value; OnPropertyChanged("deprecated_init_mixed_rev"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool deprecated_init_mixed_revSpecified
        {
            get { return _deprecated_init_mixed_rev != null; }
            set { if (value == (_deprecated_init_mixed_rev == null))_deprecated_init_mixed_rev = value ? this.deprecated_init_mixed_rev : (bool?)null; }
        }
        private bool ShouldSerializedeprecated_init_mixed_rev() { return deprecated_init_mixed_revSpecified; }
        private void Resetdeprecated_init_mixed_rev() { deprecated_init_mixed_revSpecified = false; }

        /// <summary>
        /// Unlike the fixed-size version fields above, both fields 24 and 25 are written as
        /// varints. A sender and receiver must agree on this per field number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"deprecated_api_proto_ver", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint deprecated_api_proto_ver
        {
            get { return _deprecated_api_proto_ver ?? default(uint); }
            set { _deprecated_api_proto_ver = value; OnPropertyChanged("deprecated_api_proto_ver"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool deprecated_api_proto_verSpecified
        {
            get { return _deprecated_api_proto_ver != null; }
            set { if (value == (_deprecated_api_proto_ver == null))_deprecated_api_proto_ver = value ? this.deprecated_api_proto_ver : (uint?)null; }
        }
        private bool ShouldSerializedeprecated_api_proto_ver() { return deprecated_api_proto_verSpecified; }
        private void Resetdeprecated_api_proto_ver() { deprecated_api_proto_verSpecified = false; }

        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"deprecated_api_proto_compat_ver", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint deprecated_api_proto_compat_ver
        {
            get { return _deprecated_api_proto_compat_ver ?? default(uint); }
            set { _deprecated_api_proto_compat_ver = value; OnPropertyChanged("deprecated_api_proto_compat_ver"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool deprecated_api_proto_compat_verSpecified
        {
            get { return _deprecated_api_proto_compat_ver != null; }
            set { if (value == (_deprecated_api_proto_compat_ver == null))_deprecated_api_proto_compat_ver = value ? this.deprecated_api_proto_compat_ver : (uint?)null; }
        }
        private bool ShouldSerializedeprecated_api_proto_compat_ver() { return deprecated_api_proto_compat_verSpecified; }
        private void Resetdeprecated_api_proto_compat_ver() { deprecated_api_proto_compat_verSpecified = false; }

        /// <summary>
        /// Field 26 is a length-prefixed UTF-8 string. It is the only reference-typed member, so
        /// null itself serves as the absent marker without needing a nullable wrapper.
        /// </summary>
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string version
        {
            // Absent reads as an empty string, so callers never get null from this getter. An
            // empty result may still be present, however, if "" was assigned.
            get { return _version ?? ""; }
            // Assigning null stores null and clears presence, so the field is dropped from output.
            // PropertyChanged is still raised for that change.
            set { _version = value; OnPropertyChanged("version"); }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool versionSpecified
        {
            get { return _version != null; }
            // Switching presence on while absent stores the getter's "" result. The message then
            // carries field 26 with zero length. Switching it off sets the field back to null.
            set { if (value == (_version == null)) _version = value ? this.version : (string)null; }
        }
        private bool ShouldSerializeversion() { return versionSpecified; }
        private void Resetversion() { versionSpecified = false; }

        /// <summary>
        /// Field 27 has no ShouldSerialize or Specified companion. Whether it is written therefore
        /// rests on the serializer's own default-value handling rather than on a presence flag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"device_platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue((string)null)]
        public DevicePlatform device_platform
        {
            // Returns whatever is stored. When never assigned, that is default(DevicePlatform),
            // the enum member with value 0.
            get { return _device_platform; }
            // Raises PropertyChanged on every assignment, even when the new value equals the old
            // one. This matches all the other setters in the class.
            set { _device_platform = value; OnPropertyChanged("device_platform"); }
        }

        /// <summary>
        /// Raised only by the value setters, with the property's name as a literal string. Renaming
        /// a property requires updating the matching string, or bound listeners will stop seeing
        /// the change.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The method is virtual, so a subclass can intercept every change notification from all 27
        /// value setters in one place.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The null check skips raising when nothing is subscribed. The event carries this
            // instance as the sender.
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// This is an explicit IExtensible implementation, so it is reachable only through the
        /// interface. Passing extensionObject by ref lets protobuf-net create the store on first
        /// need when createIfMissing is true and assign it back into this instance, where later
        /// calls reuse it.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    }
}
