/*
 * Describes one rate limit on view updates: the paths it covers, a count and a window length in
 * seconds, under tags 1 to 3. count and window_seconds are optional unsigned values whose getters
 * return 0 when unset. Their Specified properties expose whether a value was actually set. The
 * class only holds these numbers and does nothing to apply them.
 */
namespace Pb.CmnSys.Directory
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ViewUpdateRateLimit")]
    public class ViewUpdateRateLimit : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// The same path list instance lives for the object's lifetime. Decoding appends each tag 1
        /// string to it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _paths = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(1, Name = @"paths", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> paths
        {
            get { return _paths; }
        }

        /// <summary>
        /// Unset reads as 0, the same as an explicit 0, so use countSpecified to tell them apart.
        /// Only a set value is serialized.
        /// </summary>
        private uint? _count;
        /// <summary>
        /// TwosComplement on a uint writes the plain varint of the value. For example, 300 becomes
        /// the two bytes 0xAC 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint count
        {
            get {
                return _count ?? default(uint);
            }
            set {
                _count = value;
                OnPropertyChanged("count");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool countSpecified {
            get {
                return _count != null;
            }
            set {
                // For example, countSpecified = true on a fresh object stores 0, so a zero count
                // is written. countSpecified = false afterwards returns it to null. Neither raises
                // PropertyChanged.
                if (value == (_count == null))
                    _count = value ? this.count : (uint?) null;
            }
        }
        private bool ShouldSerializecount() => countSpecified;
        private void Resetcount() => countSpecified = false;

        /// <summary>
        /// Same presence rule as count: null is unset, and the getter returns 0.
        /// </summary>
        private uint? _window_seconds;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"window_seconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint window_seconds
        {
            get {
                return _window_seconds ?? default(uint);
            }
            set {
                _window_seconds = value;
                OnPropertyChanged("window_seconds");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool window_secondsSpecified {
            get {
                return _window_seconds != null;
            }
            set {
                if (value == (_window_seconds == null))
                    _window_seconds = value ? this.window_seconds : (uint?) null;
            }
        }
        private bool ShouldSerializewindow_seconds() => window_secondsSpecified;
        private void Resetwindow_seconds() => window_secondsSpecified = false;

        /// <summary>
        /// Keeps unknown wire fields so they are not lost on re-serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
            => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));

    }
}
