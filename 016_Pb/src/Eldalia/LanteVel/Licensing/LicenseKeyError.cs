/*
 * Wraps a single optional signed error_code (field 1) as a protobuf message. It uses nullable
 * storage, a Specified flag and PropertyChanged notification on assignment.
 */
namespace Pb.CmnSys.Licensing
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LicenseKeyError")]
    public class LicenseKeyError : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private int? _error_code;
        /// <summary>
        /// TwosComplement writes a negative code as a ten-byte varint because the sign-extended
        /// 64-bit value is encoded, so -1 takes ten bytes while 1 takes one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error_code
        {
            // An absent code reads as 0, so a zero value alone does not show whether a code
            // arrived; check error_codeSpecified.
            get { return _error_code ?? default(int); }
            set { _error_code = value;
            OnPropertyChanged("error_code");
            }
        }


        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool error_codeSpecified
        {
            get { return _error_code != null; }
            // Turning the flag on stores 0 when unset, and turning it off clears the value.
            // Repeating the current state changes nothing.
            set { if (value == (_error_code == null))_error_code = value ? this.error_code : (int?)null; }
        }
        private bool ShouldSerializeerror_code() { return error_codeSpecified; }
        private void Reseterror_code() { error_codeSpecified = false; }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = this.PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
