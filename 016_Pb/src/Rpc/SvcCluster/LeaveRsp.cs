using System;
using ProtoBuf;

namespace Pb.Rpc.SvcCluster {

    [Serializable, ProtoContract(Name = @"LeaveRsp")]
    public class LeaveRsp : IExtensible, System.ComponentModel.INotifyPropertyChanged {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Stays null until an unknown field is read or createIfMissing is true.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
