/*
 * Request message carrying one optional byte array, service_id, as field 1. Presence is whether
 * the backing array is null, which service_idSpecified and ShouldSerializeservice_id report, so an
 * unset id is not written.
 */
namespace Pb.Rpc.SvcTestSys
{
  
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "VsSyncedGroupGetMembersReq")]
    public class VsSyncedGroupGetMembersReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        public VsSyncedGroupGetMembersReq() {}
        
        private byte[] _service_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"service_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] service_id
        {
            // Unlike the string fields in sibling messages, the fallback is default(byte[]), which
            // is null. An unset id therefore reads back as null, and callers must check for it.
            get { return _service_id ?? default(byte[]);}
            set { _service_id = value; OnPropertyChanged("service_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool service_idSpecified { get { return _service_id != null; } set { if (value == (_service_id == null)) _service_id = value ? this.service_id : (byte[]) null; } }
        private bool ShouldSerializeservice_id() { return service_idSpecified; }
        private void Resetservice_id() { service_idSpecified = false; }
            
        private ProtoBuf.IExtension extensionObject;
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName) { if(PropertyChanged!=null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
