using System;
using ProtoBuf;

namespace Pb.Rpc.SvcCluster {

    [Serializable, ProtoContract(Name = @"GetSiteEndpointsRsp")]
    public class GetSiteEndpointsRsp : IExtensible, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Readonly and never null. An empty list writes nothing, and deserializing into an
        /// existing instance appends to the entries already there.
        /// </summary>
        private readonly System.Collections.Generic.List<Net.MetaEndpointStr> _tcpEndpoints = new System.Collections.Generic.List<Net.MetaEndpointStr>();
        [ProtoMember(1, Name=@"tcpEndpoints", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<Net.MetaEndpointStr> tcpEndpoints {
            get { return _tcpEndpoints; }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
