/*
 * Protobuf-net response message with a single repeated field 1 of
 * Pb.CmnServ.Consistency.SetEntriesRsp items. Fields the class does not know are kept in the
 * extension object, so they round-trip unchanged.
 */
namespace Pb.Rpc.SvcTestSys
{
  
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "ConsistencySetEntriesRsp")]
    public class ConsistencySetEntriesRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        public ConsistencySetEntriesRsp() {}
        
        /// <summary>
        /// The list is fixed for the life of the message and never null. Because items are added
        /// straight into the list rather than through a setter, changing it raises no
        /// PropertyChanged.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.CmnServ.Consistency.SetEntriesRsp> _domains = new global::System.Collections.Generic.List<Pb.CmnServ.Consistency.SetEntriesRsp>();
        [global::ProtoBuf.ProtoMember(1, Name=@"domains", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.CmnServ.Consistency.SetEntriesRsp> domains
        {
            get { return _domains; }
        }
            
        private ProtoBuf.IExtension extensionObject;
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName) { if(PropertyChanged!=null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
