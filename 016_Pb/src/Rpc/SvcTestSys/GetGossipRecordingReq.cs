/*
 * Request message whose one optional field is app_name, a string in field 1. The null state of the
 * backing field records presence. The getter hides that state by returning "", so
 * app_nameSpecified is the only way to tell unset from empty.
 */
namespace Pb.Rpc.SvcTestSys
{
  
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "GetGossipRecordingReq")]
    public class GetGossipRecordingReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        public GetGossipRecordingReq() {}
        
        private string _app_name;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"app_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string app_name
        {
            // An unset and an empty name both read as "", but only an assigned value, even "",
            // makes field 1 serialize.
            get { return _app_name ?? "";}
            set { _app_name = value; OnPropertyChanged("app_name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool app_nameSpecified { get { return _app_name != null; } set { if (value == (_app_name == null)) _app_name = value ? this.app_name : (string) null; } }
        /// <summary>
        /// Protobuf-net calls this to decide whether field 1 is written, so it mirrors
        /// app_nameSpecified exactly.
        /// </summary>
        private bool ShouldSerializeapp_name() { return app_nameSpecified; }
        private void Resetapp_name() { app_nameSpecified = false; }
            
        private ProtoBuf.IExtension extensionObject;
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName) { if(PropertyChanged!=null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
