/*
 * Groups a node reference with three string lists (types, scopes, endpoints) and an optional
 * metadata version number. Members are declared in tag order 2, 3, 4, 1, 5. The tag numbers, not
 * the declaration order, fix each field's identity on the wire. The lists are readonly and filled
 * in place, the node reference is absent when null, and metadataVersion keeps unset distinct from
 * 0 through a nullable backing field.
 */
namespace Pb.CmnSys.Discovery
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BodyCommon")]
    public class BodyCommon : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Repeated string fields: each element is written as its own value, and decoding appends
        /// to this same list instance. Changing a list raises no PropertyChanged.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _types = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(2, Name = @"types", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> types
        {
            get { return _types; }
        }

        private readonly global::System.Collections.Generic.List<string> _scopes = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(3, Name = @"scopes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> scopes
        {
            get { return _scopes; }
        }

        private readonly global::System.Collections.Generic.List<string> _endpoints = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(4, Name = @"endpoints", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> endpoints
        {
            get { return _endpoints; }
        }

        /// <summary>
        /// Null means absent. Changes made inside the referenced NodeReference are raised by that
        /// object, not by this one.
        /// </summary>
        private NodeReference _nodeReference;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nodeReference", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NodeReference nodeReference
        {
            get {
                return _nodeReference;
            }
            set {
                _nodeReference = value;
                OnPropertyChanged("nodeReference");
            }
        }

        /// <summary>
        /// ulong? lets an absent version differ from version 0, though the getter returns 0 for
        /// both.
        /// </summary>
        private ulong? _metadataVersion;
        /// <summary>
        /// TwosComplement writes the full 64-bit value as a varint, so large versions can take up
        /// to ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"metadataVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong metadataVersion
        {
            get {
                return _metadataVersion ?? default(ulong);
            }
            set {
                _metadataVersion = value;
                OnPropertyChanged("metadataVersion");
            }
        }


        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool metadataVersionSpecified {
            get {
                return _metadataVersion != null;
            }
            set {
                // Turning Specified on while unset stores 0. Turning it off discards any stored
                // version.
                if (value == (_metadataVersion == null))
                    _metadataVersion = value ? this.metadataVersion : (ulong?) null;
            }
        }
        private bool ShouldSerializemetadataVersion() => metadataVersionSpecified;
        private void ResetmetadataVersion() => metadataVersionSpecified = false;

        /// <summary>
        /// Preserves fields this class does not model across a decode and re-encode.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
            => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));

    }
}
