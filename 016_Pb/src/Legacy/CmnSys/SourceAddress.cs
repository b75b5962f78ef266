/*
 * Addresses a source by three Uuid references: server, data store and the source's own id. All
 * three are optional protobuf-net fields that are written only when non-null. Each setter raises
 * PropertyChanged with the property name.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.Legacy.CmnSys
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SourceAddress")]
    public class SourceAddress : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Unlike DeviceAddress, every id here is a reference with no Specified companion; null
        /// alone marks a field as absent.
        /// </summary>
        private Pb.Legacy.Eagle.Uuid _server_id;
        private Pb.Legacy.Eagle.Uuid _data_store_id;
        private Pb.Legacy.Eagle.Uuid _id;
        
        
        private global::ProtoBuf.IExtension extensionObject;
        
        /// <summary>
        /// Field 1 is server_id here, while DeviceAddress puts its own id in field 1. Bytes of one
        /// can't be read as the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "server_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Legacy.Eagle.Uuid server_id
        {
            get => _server_id;
            set { _server_id = value; this.OnPropertyChanged("server_id"); }
        }
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "data_store_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Legacy.Eagle.Uuid data_store_id
        {
            get => _data_store_id;
            set { _data_store_id = value; this.OnPropertyChanged("data_store_id"); }
        }
        
        /// <summary>
        /// The id is a Uuid in field 3, whereas DeviceAddress holds a string id in field 1.
        /// Converting between the two means mapping each property by name, not by field number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Legacy.Eagle.Uuid id
        {
            get => _id;
            set { _id = value; this.OnPropertyChanged("id"); }
        }

        /// <summary>
        /// Replacing any of the three references fires this event; changes inside a Uuid do not.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #pragma warning restore CS1591, CS0612, CS3021, IDE1006
}
