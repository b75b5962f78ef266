/*
 * Request message with an optional byte-array service_id (field 1) and an optional unsigned seed
 * (field 2). Each keeps presence in a nullable backing field exposed through a Specified property
 * and a ShouldSerialize method, so only fields that were set are written. Every property setter
 * raises PropertyChanged.
 */
namespace Pb.Rpc.SvcTestSys
{
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VsSyncedGroupTickReq")]
    public class VsSyncedGroupTickReq : global::ProtoBuf.IExtensible , global::System.ComponentModel.INotifyPropertyChanged
    {
        public VsSyncedGroupTickReq() {}
        
        private byte[] _service_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"service_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] service_id
        {
            get { return _service_id ?? default(byte[]);}
            set { _service_id = value; OnPropertyChanged("service_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool service_idSpecified { get { return _service_id != null; } set { if (value == (_service_id == null)) _service_id = value ? this.service_id : (byte[]) null; } }
        private bool ShouldSerializeservice_id() { return service_idSpecified; }
        private void Resetservice_id() { service_idSpecified = false; }
        
        private global::System.Nullable<uint> _seed;
        /// <summary>
        /// TwosComplement writes the uint as a plain varint, so small seeds take few bytes. For
        /// example, seed 300 encodes as the two bytes 0xAC 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"seed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint seed
        {
            // An unset seed reads as 0, the same as an explicit 0, so only seedSpecified tells the
            // two apart.
            get { return _seed ?? default(uint);}
            set { _seed = value; OnPropertyChanged("seed"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool seedSpecified { get { return _seed != null; } set { if (value == (_seed == null)) _seed = value ? this.seed : (global::System.Nullable<uint>) null; } }
        private bool ShouldSerializeseed() { return seedSpecified; }
        private void Resetseed() { seedSpecified = false; }
            
        private ProtoBuf.IExtension extensionObject;
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName) { if(PropertyChanged!=null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
