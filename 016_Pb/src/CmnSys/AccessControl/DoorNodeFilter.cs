/*
 * Wraps one optional SystemTreeDoorFilterOption value as a protobuf-net message. Presence is
 * tracked by a nullable backing field, and undeclared fields are kept in an extension object.
 */
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys.AccessControl
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DoorNodeFilter")]
    public class DoorNodeFilter : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// When field 1 is absent the getter reports NoDoors, so a missing value and an explicit
        /// NoDoors read the same; only filter_typeSpecified tells them apart. TwosComplement writes
        /// the enum as a plain varint, so changing the format would change the bytes on the wire.
        /// </summary>
        private SystemTreeDoorFilterOption? _filter_type;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"filter_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public SystemTreeDoorFilterOption filter_type
        {
            get { return _filter_type ?? SystemTreeDoorFilterOption.NoDoors; }
            set
            {
                _filter_type = value;
                OnPropertyChanged("filter_type");
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool filter_typeSpecified
        {
            get { return _filter_type != null; }
            // True on an absent value stores NoDoors explicitly so it will be written; false
            // clears it. Requests matching the current presence are ignored, and no
            // PropertyChanged is raised.
            set
            {
                if (value == (_filter_type == null))
                {
                    _filter_type = value ? filter_type : (SystemTreeDoorFilterOption?)null;
                }
            }
        }
        private bool ShouldSerializefilter_type() { return filter_typeSpecified; }
        private void Resetfilter_type() { filter_typeSpecified = false; }

        public event PropertyChangedEventHandler PropertyChanged;
        private IExtension extensionObject;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
