/*
 * Defines the request and reply messages for fetching endpoints as protobuf-net contracts. The
 * request declares no fields, so it serializes to an empty message. The reply carries a repeated
 * list of endpoint entries in field 1. Both classes raise property-change events and keep
 * unrecognized wire fields in a lazily created extension object, so those fields survive a read
 * and rewrite.
 */
using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.IO;
using global::System.Runtime.Serialization;
using global::System.Xml.Serialization;
using global::ProtoBuf;
using global::Pb.CmnSys.ClusterMgmt;
using global::Pb.Net;
namespace Pb.Rpc.SvcClusterMgmt
{
    
    /// <summary>
    /// Has no declared members, so any fields a peer sends are kept only through the extension
    /// object below.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetEndpointsReq")]
    public class GetEndpointsReq : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null) PropertyChanged(this,
                new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private global::ProtoBuf.IExtension extensionObject;
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetEndpointsRsp")]
    public class GetEndpointsRsp : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Read-only and created with the object, so the list is never null. Protobuf-net appends
        /// each decoded entry to this instance, and an absent field leaves it empty.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.Net.MetaEndpointStr> _tcpEndpoints = new global::System.Collections.Generic.List<Pb.Net.MetaEndpointStr>();
        [global::ProtoBuf.ProtoMember(1, Name=@"tcpEndpoints", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.Net.MetaEndpointStr> tcpEndpoints
        {
            get { return _tcpEndpoints; }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null) PropertyChanged(this,
                new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private global::ProtoBuf.IExtension extensionObject;
    }
}
