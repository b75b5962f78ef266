/*
 * Request message pairing an optional app_name string (field 1) with an optional
 * Pb.CmnSys.GossipTest.GossipTestUpdate message (field 2). app_name tracks presence through its
 * nullable backing field and its Specified property, while update uses a plain reference whose
 * null value means absent. Both setters raise PropertyChanged on every assignment, even when the
 * value is unchanged.
 */
namespace Pb.Rpc.SvcTestSys
{
  
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "GenerateGossipUpdateReq")]
    public class GenerateGossipUpdateReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        public GenerateGossipUpdateReq() {}
        
        private string _app_name;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"app_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string app_name
        {
            get { return _app_name ?? "";}
            set { _app_name = value; OnPropertyChanged("app_name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool app_nameSpecified { get { return _app_name != null; } set { if (value == (_app_name == null)) _app_name = value ? this.app_name : (string) null; } }
        private bool ShouldSerializeapp_name() { return app_nameSpecified; }
        private void Resetapp_name() { app_nameSpecified = false; }
        
        private Pb.CmnSys.GossipTest.GossipTestUpdate _update;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"update", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Pb.CmnSys.GossipTest.GossipTestUpdate))]
        public Pb.CmnSys.GossipTest.GossipTestUpdate update
        {
            get { return _update; }
            set { _update = value; OnPropertyChanged("update"); }
        }
        private ProtoBuf.IExtension extensionObject;
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName) { if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
