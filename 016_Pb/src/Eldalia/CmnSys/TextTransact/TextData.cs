/*
 * Wraps a text type and a TransactionPos into one protobuf-net message, and every set notifies
 * listeners through PropertyChanged. The enum keeps presence in a nullable field, so an unset type
 * is not serialized. The position is an embedded message that is omitted when null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace Pb.CmnSys.TextTransact
{ 
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TextData")]
    public partial class TextData : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private TextType? _text_type;

        /// <summary>
        /// TwosComplement writes the enum as a plain varint of its integer value.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"text_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public TextType text_type
        {
            // Unset reads as TEXT_TYPE_UNKNOWN. Without text_typeSpecified, a reader cannot tell a
            // missing type from an explicit unknown.
            get { return _text_type ?? TextType.TEXT_TYPE_UNKNOWN; }
            set { _text_type = value; OnPropertyChanged("text_type"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool text_typeSpecified
        {
            get { return _text_type != null; }
            set { if (value == (_text_type == null)) _text_type = value ? this.text_type : (TextType?)null; }
        }
        private bool ShouldSerializetext_type() { return text_typeSpecified; }
        private void Resettext_type() { text_typeSpecified = false; }
        
        private TransactionPos _transaction_pos;
        
        /// <summary>
        /// The tag is 100, not 2. The tag number, not declaration order, fixes the wire layout, so
        /// it must match what peers expect.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(100, IsRequired = false, Name=@"transaction_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TransactionPos transaction_pos
        {
            get { return _transaction_pos; }
            set { _transaction_pos = value; OnPropertyChanged("transaction_pos"); }
        }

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
