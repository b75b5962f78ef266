/*
 * Defines a Protocol Buffers message, read and written by protobuf-net, that carries two optional
 * strings and two optional unsigned integers. A nullable backing field holds each value, and null
 * there means "absent". The public property reads a default when the value is absent. The matching
 * Specified property reports or toggles presence, and ShouldSerialize/Reset pass that presence to
 * the serializer so absent fields stay off the wire. Value setters raise PropertyChanged, but
 * presence toggles do not.
 */
using System;
namespace Pb.Net.Rpc
{

    using ProtoBuf;

    [global::ProtoBuf.ProtoContract(Name = "ServiceDesc")]
    [global::System.Serializable]
    public class ServiceDesc : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Null in any of these four fields means never set or cleared, which is different from
        /// holding "" or 0.
        /// </summary>
        private string _domain;
        private string _name;
        private uint? _version;
        private uint? _minVersion;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"domain", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string domain
        {
            // An absent value reads as "", so this getter cannot tell absent from empty; only
            // domainSpecified can. Assigning null clears presence and still raises
            // PropertyChanged.
            get { return _domain ?? ""; }
            set { _domain = value; this.OnPropertyChanged("domain"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool domainSpecified
        {
            get => _domain != null;
            // Acts only when the request differs from the current state. Setting true on an unset
            // field stores the read default "", so a fresh object then writes domain as an empty
            // string. Setting false on a set field nulls it. No event fires.
            set { if (value == (_domain == null)) _domain = value ? this.domain : null; }
        }
        private bool ShouldSerializedomain() => domainSpecified;
        private void Resetdomain() => domainSpecified = false;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name ?? ""; }
            set { _name = value; this.OnPropertyChanged("name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nameSpecified
        {
            get => _name != null;
            set { if (value == (_name == null)) _name = value ? this.name : null; }
        }
        private bool ShouldSerializename() => nameSpecified;
        private void Resetname() => nameSpecified = false;

        /// <summary>
        /// TwosComplement on an unsigned value writes a plain varint: 0 takes one byte, and each
        /// further seven bits of magnitude add a byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint version
        {
            get { return _version ?? default(uint); }
            set { _version = value; this.OnPropertyChanged("version"); }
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

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"minVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint minVersion
        {
            get { return _minVersion ?? default(uint); }
            set { _minVersion = value; this.OnPropertyChanged("minVersion"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool minVersionSpecified
        {
            get => _minVersion != null;
            set { if (value == (_minVersion == null)) _minVersion = value ? this.minVersion : (uint?)null; }
        }
        private bool ShouldSerializeminVersion() => minVersionSpecified;
        private void ResetminVersion() => minVersionSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Lazily holds fields whose numbers this class does not declare, so they survive a
        /// read-then-write round trip. With createIfMissing false it can return null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
