/*
 * Carries version information: a version number, a build number, a compatibility version and two
 * flags. Each of the five scalars is stored nullable, so protobuf-net writes only fields that were
 * assigned or marked specified. Unset numbers read as 0 and unset flags as false. version and
 * compat_version are fixed-width while build is a varint, so the wire layout depends on the
 * DataFormat attributes as well as the field numbers.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.Legacy.Eagle
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "Version")]
    public class Version : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Each of the five nullable fields below is null until set; null is what keeps its field
        /// off the wire.
        /// </summary>
        private uint? _version;
        private uint? _build;
        private uint? _compat_version;
        private bool? _local_mods;
        private bool? _mixed_versions;
        
        
        private global::ProtoBuf.IExtension extensionObject;
        
        /// <summary>
        /// FixedSize writes a fixed32, so the value always takes four bytes. Changing the
        /// DataFormat changes the wire type and stops matching data written this way.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "version", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint version
        {
            get => _version ?? ((uint)0);
            set { _version = value; this.OnPropertyChanged("version"); }
        }
        
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool versionSpecified
        {
            get => _version != null;
            set
            {
                // Example: with _version null, setting versionSpecified to true stores 0, and the
                // next write emits field 1 as four zero bytes. Setting it to false clears it
                // again. Setting it to the state it already has changes nothing and raises no
                // event.
                if (value == (_version == null))
                    _version = value
                        ? this.version
                        : (uint?)null;
            }
        }
        private bool ShouldSerializeversion() => this.versionSpecified;
        private void Resetversion() => this.versionSpecified = false;
        
        /// <summary>
        /// TwosComplement writes a varint for this field: a build of 100 takes one byte and a build
        /// of 300 takes two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "build", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint build
        {
            get => _build ?? ((uint)0);
            set { _build = value; this.OnPropertyChanged("build"); }
        }
        
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool buildSpecified
        {
            get => _build != null;
            set
            {
                // Turning this on stores the 0 the getter reports, so build is written even though
                // no build number was assigned.
                if (value == (_build == null))
                    _build = value
                        ? this.build
                        : (uint?)null;
            }
        }
        private bool ShouldSerializebuild() => this.buildSpecified;
        private void Resetbuild() => this.buildSpecified = false;
        
        /// <summary>
        /// Also written as fixed32, like version, so a compat_version of 0 that is marked specified
        /// still costs four bytes plus the tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "compat_version", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint compat_version
        {
            get => _compat_version ?? ((uint)0);
            set { _compat_version = value; this.OnPropertyChanged("compat_version"); }
        }
        
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool compat_versionSpecified
        {
            get => _compat_version != null;
            set
            {
                // The same toggle rules as versionSpecified apply, with 0 as the value stored when
                // it is turned on.
                if (value == (_compat_version == null))
                    _compat_version = value
                        ? this.compat_version
                        : (uint?)null;
            }
        }
        private bool ShouldSerializecompat_version() => this.compat_versionSpecified;
        private void Resetcompat_version() => this.compat_versionSpecified = false;
        
        /// <summary>
        /// An unset flag reads as false. Assigning false explicitly still makes local_modsSpecified
        /// true, so false is written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "local_mods", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool local_mods
        {
            get => _local_mods ?? default;
            set { _local_mods = value; this.OnPropertyChanged("local_mods"); }
        }
        
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool local_modsSpecified
        {
            get => _local_mods != null;
            set
            {
                // Turning this on for an unset flag stores false, so field 4 is then written with
                // that value.
                if (value == (_local_mods == null))
                    _local_mods = value
                        ? this.local_mods
                        : (bool?)null;
            }
        }
        private bool ShouldSerializelocal_mods() => this.local_modsSpecified;
        private void Resetlocal_mods() => this.local_modsSpecified = false;
        
        /// <summary>
        /// Field 5 follows the same rules as local_mods: unset reads as false and is left out of
        /// the output.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "mixed_versions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool mixed_versions
        {
            get => _mixed_versions ?? default;
            set { _mixed_versions = value; this.OnPropertyChanged("mixed_versions"); }
        }
        
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool mixed_versionsSpecified
        {
            get => _mixed_versions != null;
            set
            {
                // Turning this off drops the flag, whichever value it held, and field 5 is then
                // omitted.
                if (value == (_mixed_versions == null))
                    _mixed_versions = value
                        ? this.mixed_versions
                        : (bool?)null;
            }
        }
        private bool ShouldSerializemixed_versions() => this.mixed_versionsSpecified;
        private void Resetmixed_versions() => this.mixed_versionsSpecified = false;

        /// <summary>
        /// Only the five property setters raise this. The Specified and Reset members change state
        /// without notifying.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Unknown fields read into a Version are kept through this, so writing it back preserves
        /// them.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #pragma warning restore CS1591, CS0612, CS3021, IDE1006
}
