/*
 * Holds one optional byte array as field 1, with the presence pattern protobuf-net reads.
 * vms_attributesSpecified reports whether the array is non-null, and ShouldSerializevms_attributes
 * makes the serializer skip the field when it is null. Resetvms_attributes clears it through that
 * same flag.
 */
namespace Pb.CmnSys.Users {
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [ProtoContract(Name = @"GroupAttributes")]
    [global::System.Serializable()]
    public class GroupAttributes : IExtensible, INotifyPropertyChanged {

        private byte[] _vms_attributes;
        [ProtoMember(1, IsRequired = false, Name = @"vms_attributes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] vms_attributes {
            get {
                // Returns the stored array itself, not a copy, so changing its bytes changes what
                // gets serialized without raising PropertyChanged.
                return _vms_attributes == default(byte[]) ? default(byte[]) : _vms_attributes;
            }
            set {
                _vms_attributes = value;
                this.OnPropertyChanged("vms_attributes");
            }
        }
        [XmlIgnore()]
        [Browsable(false)]
        public bool vms_attributesSpecified {
            get { return _vms_attributes != null; }
            set {
                // The body runs only when the requested presence differs from the current one.
                // Setting false on a non-null array stores null, which drops field 1 from output,
                // and this flag setter raises no PropertyChanged.
                if (value == (_vms_attributes == default(byte[])))
                {
                    _vms_attributes = value ? this.vms_attributes : default(byte[]);
                }
            }
        }
        private bool ShouldSerializevms_attributes() => this.vms_attributesSpecified;
        private void Resetvms_attributes() => this.vms_attributesSpecified = false;
        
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
