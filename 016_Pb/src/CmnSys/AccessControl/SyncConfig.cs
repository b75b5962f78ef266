/*
 * Holds a single optional enabled flag as a protobuf-net message. Undeclared fields are kept in
 * the extension object.
 */
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys.AccessControl
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SyncConfig")]
    public class SyncConfig : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Nullable, so there are three states. Absent reads false with enabledSpecified false and
        /// is not written; explicit false and explicit true are both written.
        /// </summary>
        private bool? _enabled;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"enabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool enabled
        {
            get { return _enabled ?? default(bool); }
            set
            {
                _enabled = value;
                OnPropertyChanged("enabled");
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool enabledSpecified
        {
            get { return _enabled != null; }
            // True on an absent flag stores false explicitly, so false goes on the wire; false
            // drops the flag. Neither raises PropertyChanged.
            set
            {
                if (value == (_enabled == null))
                    _enabled = value ? enabled : (bool?)null;
            }
        }
        /// <summary>
        /// protobuf-net looks these up by name to decide whether to write field 1 and how to reset
        /// it.
        /// </summary>
        private bool ShouldSerializeenabled() { return enabledSpecified; }
        private void Resetenabled() { enabledSpecified = false; }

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
