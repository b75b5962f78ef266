/*
 * Pairs an IP address with its mask, both as nested AddrIp messages, so the mask carries its own
 * V4/V6 type and encoding just like the address. Neither member has a Specified flag: presence is
 * a non-null reference, null is declared the default, and each public set raises PropertyChanged.
 */
namespace Pb.Net {
    using scg = global::System.Collections.Generic;

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InterfaceAddr")]
    public class InterfaceAddr : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        private AddrIp _addr;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "addr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AddrIp addr
        {
            get { return _addr; }
            set { _addr = value; OnPropertyChanged("addr"); }
        }

        private AddrIp _mask;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "mask", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AddrIp mask
        {
            // Returns null when no mask was sent; nothing here checks that the mask and the
            // address share an address type.
            get { return _mask; }
            set { _mask = value; OnPropertyChanged("mask"); }
        }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Unmapped wire fields are stored here, created only on a request with createIfMissing.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
