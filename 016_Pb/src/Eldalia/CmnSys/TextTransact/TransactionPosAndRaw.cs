/*
 * Pairs a TransactionPos with a raw byte payload and a b_raw_zipped flag in one protobuf-net
 * message. The three fields are independent: nothing here compresses, decompresses or checks
 * raw_data against the flag, so producer and consumer must agree on how the flag is read. Setters
 * raise PropertyChanged, and null backing fields keep unset fields off the wire.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace Pb.CmnSys.TextTransact
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TransactionPosAndRaw")]
    public partial class TransactionPosAndRaw : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private TransactionPos _transaction;

        /// <summary>
        /// Embedded message at tag 1. Null means absent, and nothing is written for it.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"transaction", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TransactionPos transaction
        {
            get => _transaction;
            set { _transaction = value; OnPropertyChanged("transaction"); }
        }

        private bool? _b_raw_zipped;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"b_raw_zipped", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool b_raw_zipped
        {
            // Unset reads as false, like an explicit false. b_raw_zippedSpecified separates the
            // two.
            get => _b_raw_zipped ?? false;
            set { _b_raw_zipped = value; OnPropertyChanged("b_raw_zipped"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool b_raw_zippedSpecified
        {
            get => _b_raw_zipped != null;
            // Turning presence on for an unset flag stores false, and turning it off clears it.
            // Neither raises PropertyChanged.
            set { if (value == (_b_raw_zipped == null)) _b_raw_zipped = value ? this.b_raw_zipped : (bool?)null; }
        }
        private bool ShouldSerializeb_raw_zipped() { return b_raw_zippedSpecified; }
        private void Resetb_raw_zipped() { b_raw_zippedSpecified = false; }

        private byte[] _raw_data;

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"raw_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] raw_data
        {
            // The default of byte[] is null, so an unset payload reads as null rather than an
            // empty array.
            get => _raw_data ?? default;
            set { _raw_data = value; OnPropertyChanged("raw_data"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool raw_dataSpecified
        {
            get => _raw_data != null;
            set { if (value == (_raw_data == null)) _raw_data = value ? this.raw_data : (byte[])null; }
        }
        /// <summary>
        /// protobuf-net calls this to decide whether to write tag 3. Only a non-null array is sent,
        /// but an empty array is still written.
        /// </summary>
        private bool ShouldSerializeraw_data() { return raw_dataSpecified; }
        private void Resetraw_data() { raw_dataSpecified = false; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
