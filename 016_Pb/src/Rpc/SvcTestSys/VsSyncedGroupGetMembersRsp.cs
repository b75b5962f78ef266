/*
 * Response message listing members as a repeated bytes field 1, where each entry is one byte
 * array. The list object is fixed for the life of the message and is filled by the deserializer or
 * by callers.
 */
namespace Pb.Rpc.SvcTestSys
{
  
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "VsSyncedGroupGetMembersRsp")]
    public class VsSyncedGroupGetMembersRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        public VsSyncedGroupGetMembersRsp() {}
        
        /// <summary>
        /// The list is readonly, so it is never null. Since items are added to it directly rather
        /// than through a setter, changes to it raise no PropertyChanged.
        /// </summary>
        private readonly global::System.Collections.Generic.List<byte[]> _members = new global::System.Collections.Generic.List<byte[]>();
        [global::ProtoBuf.ProtoMember(1, Name=@"members", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<byte[]> members
        {
            get { return _members; }
        }
            
        private ProtoBuf.IExtension extensionObject;
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName) { if(PropertyChanged!=null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
