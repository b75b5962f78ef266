/*
 * Request and response messages for a service listing. GetServicesReq sends a repeated string
 * field, types, and GetServicesRsp returns a repeated list of Pb.Net.Rpc.ServiceDesc, both under
 * tag 1. Neither class has a scalar field, so there are no Specified or Reset members, and neither
 * class calls OnPropertyChanged itself.
 */
#pragma warning disable CS0612, CS1591, CS3021, CS8981
namespace Pb.Rpc.SvcDefault
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GetServicesReq")]
    public class GetServicesReq : global::ProtoBuf.IExtensible
      , global::System.ComponentModel.INotifyPropertyChanged
    {
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"types", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> types { get; } = new global::System.Collections.Generic.List<string>();

        private global::ProtoBuf.IExtension extensionObject;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GetServicesRsp")]
    public class GetServicesRsp : global::ProtoBuf.IExtensible
      , global::System.ComponentModel.INotifyPropertyChanged
    {
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"services", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.Net.Rpc.ServiceDesc> services { get; } = new global::System.Collections.Generic.List<Pb.Net.Rpc.ServiceDesc>();

        private global::ProtoBuf.IExtension extensionObject;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS0612, CS1591, CS3021, CS8981
