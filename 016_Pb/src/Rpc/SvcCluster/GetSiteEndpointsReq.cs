/*
 * Holds a protobuf request with one optional byte-string field at tag 1. The field is written only
 * when it is set. Incoming fields the class does not declare are kept in the extension object, so
 * they survive a read-then-write round trip. Assigning the property raises PropertyChanged.
 */
using System;
using ProtoBuf;

namespace Pb.Rpc.SvcCluster {

    [Serializable, ProtoContract(Name = @"GetSiteEndpointsReq")]
    public class GetSiteEndpointsReq : IExtensible, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Null means unset. Both cluster_idSpecified and ShouldSerializecluster_id test only for
        /// null, so an empty array still counts as set and is written as a zero-length field.
        /// </summary>
        private byte[] _cluster_id;
        [ProtoMember(1, IsRequired = false, Name=@"cluster_id", DataFormat = DataFormat.Default)]
        public byte[] cluster_id {
            get {
                byte[] a = _cluster_id;
                if (a != null) return a;
                return null;
            }
            set { _cluster_id = value; OnPropertyChanged("cluster_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
        public bool cluster_idSpecified {
            get { return _cluster_id != null; }
            // Acts only when the requested state differs from the current one. Passing false while
            // an array is stored sets the field to null.
            set { if (value == (_cluster_id == null)) _cluster_id = value ? this.cluster_id : (byte[])null; }
        }
        private bool ShouldSerializecluster_id() { return cluster_idSpecified; }
        private void Resetcluster_id() { cluster_idSpecified = false; }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
