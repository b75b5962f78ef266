/*
 * Request message with two optional fields, app_name (field 1) and b_enable (field 2). Each value
 * sits in a nullable backing field, so the message can tell an unset field from one set to its
 * default. The Specified properties and ShouldSerialize methods pass that presence to
 * protobuf-net, which leaves unset fields off the wire. Every property setter raises
 * PropertyChanged.
 */
namespace Pb.Rpc.SvcTestSys
{
  
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "EnableGossipRecordingReq")]
    public class EnableGossipRecordingReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        public EnableGossipRecordingReq() {}
        
        private string _app_name;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"app_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string app_name
        {
            // Reading an unset name returns "" without storing it, so presence stays false after a
            // read.
            get { return _app_name ?? "";}
            set { _app_name = value; OnPropertyChanged("app_name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool app_nameSpecified { get { return _app_name != null; } set { if (value == (_app_name == null)) _app_name = value ? this.app_name : (string) null; } }
        private bool ShouldSerializeapp_name() { return app_nameSpecified; }
        private void Resetapp_name() { app_nameSpecified = false; }
        
        private global::System.Nullable<bool> _b_enable;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"b_enable", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool b_enable
        {
            get { return _b_enable ?? default(bool);}
            set { _b_enable = value; OnPropertyChanged("b_enable"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool b_enableSpecified { get { return _b_enable != null; } set { if (value == (_b_enable == null)) _b_enable = value ? this.b_enable : (global::System.Nullable<bool>) null; } }
        private bool ShouldSerializeb_enable() { return b_enableSpecified; }
        private void Resetb_enable() { b_enableSpecified = false; }
            
        private ProtoBuf.IExtension extensionObject;
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName) { if(PropertyChanged!=null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
