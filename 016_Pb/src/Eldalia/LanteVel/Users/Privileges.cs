/*
 * Holds one optional byte array as field 1, with the presence pattern protobuf-net reads.
 * vms_privilegesSpecified reports whether the array is non-null, and ShouldSerializevms_privileges
 * makes the serializer skip the field when it is null. Resetvms_privileges clears it through that
 * same flag.
 */
namespace Pb.CmnSys.Users {
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [ProtoContract(Name = @"Privileges")]
    [global::System.Serializable()]
    public class Privileges : IExtensible, INotifyPropertyChanged {

        private byte[] _vms_privileges;
        [ProtoMember(1, IsRequired = false, Name = @"vms_privileges", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] vms_privileges {
            get {
                // Returns the stored array itself, not a copy, so changing its bytes changes what
                // gets serialized without raising PropertyChanged.
                return _vms_privileges == default(byte[]) ? default(byte[]) : _vms_privileges;
            }
            set {
                _vms_privileges = value;
                this.OnPropertyChanged("vms_privileges");
            }
        }
        [XmlIgnore()]
        [Browsable(false)]
        public bool vms_privilegesSpecified {
            get { return _vms_privileges != null; }
            set {
                // The body runs only when the requested presence differs from the current one.
                // Setting false on a non-null array stores null, which drops field 1 from output,
                // and this flag setter raises no PropertyChanged.
                if (value == (_vms_privileges == default(byte[])))
                {
                    _vms_privileges = value ? this.vms_privileges : default(byte[]);
                }
            }
        }
        private bool ShouldSerializevms_privileges() => this.vms_privilegesSpecified;
        private void Resetvms_privileges() => this.vms_privilegesSpecified = false;
        
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            var __propertyChanged = this.PropertyChanged;
            if ((__propertyChanged != null)) {
                __propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private IExtension extensionObject;
    }
}
