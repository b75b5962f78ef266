/*
 * Carries capture settings as a protobuf-net message: an opaque byte id, an embedded
 * SourceProvider message and a code page alias string. Each setter raises PropertyChanged with the
 * property name, even when the value does not change. The id and alias track presence through null
 * backing fields, and their ShouldSerialize methods keep absent fields off the wire.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace Pb.CmnSys.TextTransact
{    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CaptureSettings")]
    public partial class CaptureSettings : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private byte[] _id;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] id
        {
            // The default of byte[] is null, so an unset id reads as null rather than an empty
            // array. Check it before indexing.
            get => _id ?? default;
            set { _id = value; OnPropertyChanged("id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool idSpecified
        {
            get => _id != null;
            // Setting false on a present id clears it to null. The field is assigned directly, so
            // no PropertyChanged fires.
            set { if (value == (_id == null)) _id = value ? this.id : (byte[])null; }
        }
        private bool ShouldSerializeid() { return idSpecified; }
        private void Resetid() { idSpecified = false; }

        private SourceProvider _source_provider;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"source_provider", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SourceProvider source_provider
        {
            get => _source_provider;
            set { _source_provider = value; OnPropertyChanged("source_provider"); }
        }

        private string _code_page_alias;

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"code_page_alias", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string code_page_alias
        {
            // An unset alias reads as an empty string. Use code_page_aliasSpecified to tell it
            // apart from an alias explicitly set to empty.
            get { return _code_page_alias ?? ""; }
            set { _code_page_alias = value; OnPropertyChanged("code_page_alias"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool code_page_aliasSpecified
        {
            get { return _code_page_alias != null; }
            set { if (value == (_code_page_alias == null)) _code_page_alias = value ? this.code_page_alias : (string)null; }
        }
        private bool ShouldSerializecode_page_alias() { return code_page_aliasSpecified; }
        private void Resetcode_page_alias() { code_page_aliasSpecified = false; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Keeps fields read with tags this class does not declare, so they survive a
        /// read-then-write round trip. GetExtensionObject creates it lazily, only when
        /// createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
