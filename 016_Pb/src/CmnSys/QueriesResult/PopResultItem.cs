/*
 * Protobuf-net message pairing one TransactionPosAndRaw value at field 1 with a list of unsigned
 * indexes at field 2; QueryResultTransactionPos carries a list of these. Setting
 * transaction_and_raw raises PropertyChanged, while the index list is read-only and edited in
 * place without any notification.
 */
using global::System;
using global::System.ComponentModel;
using global::System.Collections;
using System.Collections.Generic;
using global::ProtoBuf;
namespace Pb.CmnSys.QueriesResult
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PopResultItem")]
    public class PopResultItem : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        public PopResultItem() {}
        private global::Pb.CmnSys.TextTransact.TransactionPosAndRaw _transaction_and_raw;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"transaction_and_raw", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.CmnSys.TextTransact.TransactionPosAndRaw transaction_and_raw
        {
            get { return _transaction_and_raw; }
            set { _transaction_and_raw = value; OnPropertyChanged("transaction_and_raw"); }
        }

        /// <summary>
        /// Getter-only and created with the object, so it is never null; protobuf-net adds decoded
        /// elements to it, and each uint goes on the wire as a plain varint.
        /// </summary>
        private readonly List<uint> _exception_line_indexes = new List<uint>();
        [global::ProtoBuf.ProtoMember(2, Name=@"exception_line_indexes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<uint> exception_line_indexes
        {
            get { return _exception_line_indexes; }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) { if (PropertyChanged != null) PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName)); }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Unknown fields met while decoding are kept in extensionObject, which is created here
        /// only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
