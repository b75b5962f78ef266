/*
 * Protobuf-net message carrying a repeated field 1 of Pb.CmnServ.Consistency.SetEntriesReq
 * entries. Unknown field numbers met while reading are held in the lazily created extension object
 * and written out again with the message.
 */
namespace Pb.Rpc.SvcTestSys
{
  
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "ConsistencySetEntriesReq")]
    public class ConsistencySetEntriesReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        public ConsistencySetEntriesReq() {}
        
        /// <summary>
        /// The list is built with the object and cannot be replaced, so it is never null. Entries
        /// come from the deserializer appending or from callers using Add, and an empty list writes
        /// no field 1.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.CmnServ.Consistency.SetEntriesReq> _domains = new global::System.Collections.Generic.List<Pb.CmnServ.Consistency.SetEntriesReq>();
        [global::ProtoBuf.ProtoMember(1, Name=@"domains", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.CmnServ.Consistency.SetEntriesReq> domains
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
