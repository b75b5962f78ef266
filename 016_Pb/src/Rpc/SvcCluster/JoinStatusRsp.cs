using System;
using ProtoBuf;

namespace Pb.Rpc.SvcCluster {

    [Serializable, ProtoContract(Name = @"JoinStatusRsp")]
    public class JoinStatusRsp : IExtensible, System.ComponentModel.INotifyPropertyChanged {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Stays null until an unknown field arrives or createIfMissing asks for one.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
