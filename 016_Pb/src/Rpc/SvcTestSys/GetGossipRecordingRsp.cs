/*
 * Response message returning a repeated field 1 of Pb.CmnSys.GossipTest.GossipRecording entries.
 * Unknown fields met while reading are held in the extension object so they are written back out.
 */
namespace Pb.Rpc.SvcTestSys
{
  
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "GetGossipRecordingRsp")]
    public class GetGossipRecordingRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        public GetGossipRecordingRsp() {}
        
        /// <summary>
        /// The list is readonly and never null. The deserializer appends each incoming entry in
        /// wire order, and an empty list means no field 1 appears in the serialized form.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.CmnSys.GossipTest.GossipRecording> _gossip_recording_vect = new global::System.Collections.Generic.List<Pb.CmnSys.GossipTest.GossipRecording>();
        [global::ProtoBuf.ProtoMember(1, Name=@"gossip_recording_vect", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.CmnSys.GossipTest.GossipRecording> gossip_recording_vect
        {
            get { return _gossip_recording_vect; }
        }
            
        private ProtoBuf.IExtension extensionObject;
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName) { if(PropertyChanged!=null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
