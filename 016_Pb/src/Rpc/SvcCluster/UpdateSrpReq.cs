using System;
using ProtoBuf;

namespace Pb.Rpc.SvcCluster {

    [Serializable, ProtoContract(Name = @"UpdateSrpReq")]
    public class UpdateSrpReq : IExtensible, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Has no Specified pair: the reference itself marks presence, and DefaultValue(null)
        /// declares null as the default.
        /// </summary>
        private Net.SrpParams _srpParams;
        [ProtoMember(1, IsRequired = false, Name=@"srpParams", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Net.SrpParams srpParams {
            get { return _srpParams; }
            set { _srpParams = value; OnPropertyChanged("srpParams"); }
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
