/*
 * Response message holding one optional state value of type VsSyncedConnectionState in field 1.
 * DefaultValue(null) together with a plain reference makes null the absent value, which the
 * serializer skips.
 */
namespace Pb.Rpc.SvcTestSys
{
  
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "VsSyncedGroupGetStateRsp")]
    public class VsSyncedGroupGetStateRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        public VsSyncedGroupGetStateRsp() {}
        
        private Pb.CmnSys.VirtualSynchronyTest.VsSyncedConnectionState _state;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.VirtualSynchronyTest.VsSyncedConnectionState state
        {
            get { return _state; }
            // Every assignment raises PropertyChanged for "state", including a null that marks the
            // field absent.
            set { _state = value; OnPropertyChanged("state"); }
        }
        private ProtoBuf.IExtension extensionObject;
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName) { if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
		/// <summary>
		/// When createIfMissing is false and no unknown fields were read, no extension store is
		/// created.
		/// </summary>
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
