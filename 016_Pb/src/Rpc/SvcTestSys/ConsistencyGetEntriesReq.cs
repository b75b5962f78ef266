/*
 * Protobuf-net message whose only field is a repeated field 1 of
 * Pb.CmnServ.Consistency.GetEntriesReq items. The serializer reads and writes that list. Fields
 * with numbers this class does not declare are kept in the extension object, so they survive a
 * read and a later write.
 */
namespace Pb.Rpc.SvcTestSys
{
  
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "ConsistencyGetEntriesReq")]
    public class ConsistencyGetEntriesReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        public ConsistencyGetEntriesReq() {}
        
        /// <summary>
        /// The list is readonly and created up front, so it is never null. Deserialization appends
        /// into it, callers fill it with Add, and an empty list puts nothing on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.CmnServ.Consistency.GetEntriesReq> _domains = new global::System.Collections.Generic.List<Pb.CmnServ.Consistency.GetEntriesReq>();
        [global::ProtoBuf.ProtoMember(1, Name=@"domains", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.CmnServ.Consistency.GetEntriesReq> domains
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
