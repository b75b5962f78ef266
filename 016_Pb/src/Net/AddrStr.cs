/*
 * Wraps one optional string address as a protobuf message, with a nullable backing field marking
 * presence and PropertyChanged raised on each public set.
 */
namespace Pb.Net {
    using scg = global::System.Collections.Generic;

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddrStr")]
    public class AddrStr : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        private string _addr;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "addr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string addr
        {
            // Absent reads as an empty string, so "" may be either an explicit empty value or no
            // value; addrSpecified tells them apart.
            get { return _addr ?? ""; }
            set { _addr = value; OnPropertyChanged("addr"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool addrSpecified
        {
            get { return _addr != null; }
            // Setting true while unset stores "", which then serializes as a present empty string;
            // setting false clears to null, and neither raises PropertyChanged.
            set { if (value == (_addr == null)) _addr = value ? addr : null; }
        }

        private bool ShouldSerializeaddr() { return addrSpecified; }
        private void Resetaddr() { addrSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Unmapped wire fields are kept here, allocated only when requested with createIfMissing.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
