/*
 * Describes one entry as a path string plus any number of Attribute messages, under tags 1 and 2.
 * The path follows the presence rule of the other optional strings here: a null backing field
 * means unset, the getter returns "", and pathSpecified reads or toggles that state.
 */
namespace Pb.CmnSys.Directory
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Entry")]
    public class Entry : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private string _path;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"path", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string path
        {
            get {
                return _path ?? "";
            }
            set {
                _path = value;
                OnPropertyChanged("path");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool pathSpecified {
            get {
                return _path != null;
            }
            set {
                // This acts only when the requested state differs from the current one. For
                // example, pathSpecified = true on a fresh Entry stores "", and pathSpecified =
                // false afterwards restores null.
                if (value == (_path == null))
                    _path = value ? this.path : (string) null;
            }
        }
        private bool ShouldSerializepath() => pathSpecified;
        private void Resetpath() => pathSpecified = false;

        /// <summary>
        /// Never null, so callers can append without checking. An Entry with no attributes writes
        /// nothing for tag 2.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Attribute> _attributes = new global::System.Collections.Generic.List<Attribute>();
        [global::ProtoBuf.ProtoMember(2, Name = @"attributes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Attribute> attributes
        {
            get { return _attributes; }
        }

        /// <summary>
        /// Keeps unknown wire fields for round trips, created only on demand.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
            => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));

    }
}
