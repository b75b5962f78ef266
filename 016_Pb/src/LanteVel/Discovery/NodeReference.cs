/*
 * Wraps one optional address string under tag 1, and is the node reference type held by BodyBye,
 * BodyCommon and BodyResolve. A null backing field marks the address unset while the getter
 * returns "". addressSpecified reports and toggles that state.
 */
namespace Pb.CmnSys.Discovery
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NodeReference")]
    public class NodeReference : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Assigning null makes the address unset again, while assigning "" keeps it present and
        /// written as an empty string. Both raise PropertyChanged.
        /// </summary>
        private string _address;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"address", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string address
        {
            get {
                return _address ?? "";
            }
            set {
                _address = value;
                OnPropertyChanged("address");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool addressSpecified {
            get {
                return _address != null;
            }
            set {
                // Turning this on while unset stores "", and turning it off clears any address.
                if (value == (_address == null))
                    _address = value ? this.address : (string) null;
            }
        }
        private bool ShouldSerializeaddress() => addressSpecified;
        private void Resetaddress() => addressSpecified = false;

        /// <summary>
        /// Holds unrecognised wire fields, created lazily.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
            => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));

    }
}
