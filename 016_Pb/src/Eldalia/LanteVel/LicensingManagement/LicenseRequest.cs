/*
 * Describes a protobuf license request under fields 1 to 4, holding a device_id string, unsigned
 * failover_type and priority values, and a 64-bit license_count. Every member is optional.
 * Nullable storage lets the Specified flags and ShouldSerialize methods leave out fields that were
 * never set, while the getters return "" or 0 for them. Each value setter raises PropertyChanged
 * with the member's name, but the Specified setters change presence without notifying.
 */
namespace Pb.CmnSys.LicensingManagement
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LicenseRequest")]
    public class LicenseRequest : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means absent, and the getter masks it as "", so use device_idSpecified to tell an
        /// empty id from a missing one.
        /// </summary>
        private string _device_id = default(string);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string device_id
        {
            get { return _device_id ?? ""; }
            // Assigning null clears presence; any other string, including "", marks the field for
            // writing.
            set { _device_id = value;
            OnPropertyChanged("device_id");
            }
        }


        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool device_idSpecified
        {
            get { return _device_id != null; }
            set { if (value == (_device_id == null))_device_id = value ? this.device_id : (string)null; }
        }
        private bool ShouldSerializedevice_id() { return device_idSpecified; }
        private void Resetdevice_id() { device_idSpecified = false; }

        private uint? _failover_type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"failover_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint failover_type
        {
            get { return _failover_type ?? default(uint); }
            set { _failover_type = value;
            OnPropertyChanged("failover_type");
            }
        }


        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool failover_typeSpecified
        {
            get { return _failover_type != null; }
            // Example: with failover_type unset, failover_typeSpecified = true stores 0 and writes
            // it as field 2. Setting it false clears the value so the field is omitted.
            set { if (value == (_failover_type == null))_failover_type = value ? this.failover_type : (uint?)null; }
        }
        private bool ShouldSerializefailover_type() { return failover_typeSpecified; }
        private void Resetfailover_type() { failover_typeSpecified = false; }

        private uint? _priority;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"priority", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint priority
        {
            // A priority of 0 and a missing priority both read as 0 here.
            get { return _priority ?? default(uint); }
            set { _priority = value;
            OnPropertyChanged("priority");
            }
        }


        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool prioritySpecified
        {
            get { return _priority != null; }
            set { if (value == (_priority == null))_priority = value ? this.priority : (uint?)null; }
        }
        private bool ShouldSerializepriority() { return prioritySpecified; }
        private void Resetpriority() { prioritySpecified = false; }

        /// <summary>
        /// A ulong allows counts beyond the uint range. As a varint the value needs up to ten
        /// bytes: 127 needs one, and 2^63 needs ten.
        /// </summary>
        private ulong? _license_count;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "license_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong license_count
        {
            get { return _license_count ?? default(ulong); }
            set { _license_count = value;
            OnPropertyChanged("license_count");
            }
        }


        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool license_countSpecified
        {
            get { return _license_count != null; }
            // Setting the flag true when unset stores 0UL, and setting it false drops the count;
            // other calls leave it unchanged.
            set { if (value == (_license_count == null))_license_count = value ? this.license_count : (ulong?)null; }
        }
        /// <summary>
        /// The serializer consults this through the ShouldSerialize naming convention, and false
        /// leaves field 4 out of the output.
        /// </summary>
        private bool ShouldSerializelicense_count() { return license_countSpecified; }
        private void Resetlicense_count() { license_countSpecified = false; }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The local copy means a concurrent unsubscribe cannot null the delegate between the
            // check and the call.
            var handler = this.PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Fields not declared here are kept in extensionObject, which is created only when
        /// createIfMissing is true, so they are written back unchanged.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
