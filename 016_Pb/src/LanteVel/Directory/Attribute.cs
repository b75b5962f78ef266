/*
 * Holds one named attribute: a string name under tag 1 and an Iota message value under tag 2. Each
 * setter raises PropertyChanged. The nameSpecified pair lets callers tell an unset name from an
 * empty one.
 */
namespace Pb.CmnSys.Directory
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Attribute")]
    public class Attribute : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means the name was never set or was cleared. The getter hides that by returning "".
        /// </summary>
        private string _name;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get {
                return _name ?? "";
            }
            set {
                _name = value;
                OnPropertyChanged("name");
            }
        }

        /// <summary>
        /// Setting true on an unset name stores "", so the empty string will be written. Setting
        /// false drops the value. Neither raises PropertyChanged.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nameSpecified {
            get {
                return _name != null;
            }
            set {
                if (value == (_name == null))
                    _name = value ? this.name : (string) null;
            }
        }
        /// <summary>
        /// These follow the ShouldSerialize/Reset naming pattern. Reset returns the name to its
        /// unset, null state.
        /// </summary>
        private bool ShouldSerializename() => nameSpecified;
        private void Resetname() => nameSpecified = false;

        /// <summary>
        /// For a message-typed field, null already means absent, which is why DefaultValue(null) is
        /// declared and there is no Specified pair.
        /// </summary>
        private Iota _value;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Iota value
        {
            get {
                return _value;
            }
            set {
                _value = value;
                OnPropertyChanged("value");
            }
        }

        /// <summary>
        /// Holds wire fields this class has no member for, so they survive a read-write round trip.
        /// It is created lazily, only when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
            => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));

    }
}
