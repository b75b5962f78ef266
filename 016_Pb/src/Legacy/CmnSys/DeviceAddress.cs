/*
 * Locates a device by a string id together with the ids of a server and a data store, as a
 * protobuf-net contract. Each setter raises PropertyChanged. The string id uses the
 * nullable-backing pattern: unset reads as empty and isn't written. The two Uuid references are
 * written only when non-null.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.Legacy.CmnSys
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "DeviceAddress")]
    public class DeviceAddress : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means unset. This is separate from an empty string, which counts as set.
        /// </summary>
        private string _id;
        private Pb.Legacy.Eagle.Uuid _server_id;
        private Pb.Legacy.Eagle.Uuid _data_store_id;
        
        
        private global::ProtoBuf.IExtension extensionObject;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            // The getter hides null as the empty string. Use idSpecified to learn whether field 1
            // will be written.
            get => _id ?? "";
            set { _id = value; this.OnPropertyChanged("id"); }
        }
        
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool idSpecified
        {
            get => _id != null;
            set
            {
                // Example: with _id null, idSpecified set to true stores "" and makes field 1
                // serialize as an empty string. Setting it to false then clears it to null. No
                // event is raised either way.
                if (value == (_id == null))
                    _id = value
                        ? this.id
                        : null;
            }
        }
        private bool ShouldSerializeid() => this.idSpecified;
        private void Resetid() => this.idSpecified = false;
        
        /// <summary>
        /// Server and data store are held as Uuid references in fields 2 and 3. A null one is
        /// omitted on write.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "server_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Legacy.Eagle.Uuid server_id
        {
            get => _server_id;
            set { _server_id = value; this.OnPropertyChanged("server_id"); }
        }
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "data_store_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Legacy.Eagle.Uuid data_store_id
        {
            get => _data_store_id;
            set { _data_store_id = value; this.OnPropertyChanged("data_store_id"); }
        }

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
