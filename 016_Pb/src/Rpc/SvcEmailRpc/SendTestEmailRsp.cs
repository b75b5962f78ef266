/*
 * Declares a protobuf-net response holding one optional signed error code in field 1, using the
 * same nullable-field, ShouldSerialize and PropertyChanged scheme as the other messages.
 */
namespace Pb.Rpc.SvcEmailRpc
{
    using global::System;
    using global::ProtoBuf;

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SendTestEmailRsp")]
    public class SendTestEmailRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private int? _error;
        /// <summary>
        /// TwosComplement writes a negative code as a ten-byte varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error
        {
            // An unset error reads as 0. Check errorSpecified to tell a response without field 1
            // from one that set 0 explicitly.
            get => _error ?? default(int);
            set { _error = value; OnPropertyChanged(nameof(error)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorSpecified
        {
            get => _error != null;
            set { if (value == (_error == null)) _error = value ? this.error : (int?)null; }
        }
        private bool ShouldSerializeerror() => errorSpecified;
        private void Reseterror() => errorSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
            => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
