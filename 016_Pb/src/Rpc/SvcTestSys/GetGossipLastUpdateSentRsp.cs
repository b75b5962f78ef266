/*
 * Response message holding one optional GossipTestUpdate message in field 1. A null reference
 * means the field is absent and is not written.
 */
namespace Pb.Rpc.SvcTestSys
{
  
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "GetGossipLastUpdateSentRsp")]
    public class GetGossipLastUpdateSentRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        public GetGossipLastUpdateSentRsp() {}
        
        private Pb.CmnSys.GossipTest.GossipTestUpdate _update;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"update", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Pb.CmnSys.GossipTest.GossipTestUpdate))]
        public Pb.CmnSys.GossipTest.GossipTestUpdate update
        {
            get { return _update; }
            // Every assignment raises PropertyChanged for "update", including null or the same
            // reference. The event is raised only when a handler is attached.
            set { _update = value; OnPropertyChanged("update"); }
        }
        private ProtoBuf.IExtension extensionObject;
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName) { if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
		/// <summary>
		/// The extension store is created on first request only when createIfMissing is true, so a
		/// message with no unknown fields can go without one.
		/// </summary>
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
