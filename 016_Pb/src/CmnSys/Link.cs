/*
 * Describes a link as three Gid references (its own id, a source and a target) plus an optional
 * integer link type, as a protobuf-net contract. The Gid properties are plain nullable references
 * where null means the field is omitted, while linkType keeps a nullable int so absence differs
 * from 0. Every setter raises PropertyChanged, and unread fields are kept in the extension object
 * for round trips.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys
{
    [global::System.Serializable, ProtoContract(Name = @"Link")]
    public class Link : IExtensible, INotifyPropertyChanged
    {
        private Gid _gid = null;
        private Gid _source = null;
        private Gid _target = null;
        private int? _linkType = null;
        /// <summary>
        /// DefaultValue(null) matches the field's starting value, so a null gid is treated as the
        /// default and not written.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"gid", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Gid gid
        {
            get { return _gid; }
            set { _gid = value; OnPropertyChanged(nameof(gid)); }
        }

        [ProtoMember(2, IsRequired = false, Name = @"source", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Gid source
        {
            get { return _source; }
            set { _source = value; OnPropertyChanged(nameof(source)); }
        }

        [ProtoMember(3, IsRequired = false, Name = @"target", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Gid target
        {
            get { return _target; }
            set { _target = value; OnPropertyChanged(nameof(target)); }
        }

        /// <summary>
        /// TwosComplement writes a plain varint, so a negative link type such as -1 costs ten bytes
        /// on the wire.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"linkType", DataFormat = DataFormat.TwosComplement)]
        public int linkType
        {
            get => _linkType ?? default;
            set { _linkType = value; OnPropertyChanged(nameof(linkType)); }
        }
        [XmlIgnore, Browsable(false)]
        public bool linkTypeSpecified
        {
            get => _linkType != null;
            // True on an unset value stores 0, the getter's fallback; false clears it; neither
            // raises PropertyChanged.
            set { if (value == (_linkType == null)) _linkType = value ? new int?(linkType) : null; }
        }
        private bool ShouldSerializelinkType() => linkTypeSpecified;
        private void ResetlinkType() => linkTypeSpecified = false;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
