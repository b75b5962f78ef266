using System;
using ProtoBuf;

namespace Pb.Rpc.SvcCluster {

    [Serializable, ProtoContract(Name = @"JoinStatusReq")]
    public class JoinStatusReq : IExtensible, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Stored as int? so an explicit 0 stays distinct from unset, though the getter returns 0
        /// for both. errorSpecified tells them apart.
        /// </summary>
        private int? _error;
        /// <summary>
        /// TwosComplement encoding makes any negative value cost ten bytes; -1, for example, takes
        /// ten.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"error", DataFormat = DataFormat.TwosComplement)]
        public int error {
            get { return _error ?? default(int); }
            set { _error = value; OnPropertyChanged("error"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
        public bool errorSpecified {
            get { return _error != null; }
            // Setting true while unset stores 0. Setting false clears the field to null.
            set { if (value == (_error == null)) _error = value ? this.error : (int?)null; }
        }
        private bool ShouldSerializeerror() { return errorSpecified; }
        private void Reseterror() { errorSpecified = false; }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
