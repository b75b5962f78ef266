/*
 * Carries one optional unsigned server_class (field 1) in a protobuf message. It is stored as
 * nullable so an explicit 0 and an absent value can be told apart, although both read as 0.
 */
namespace Pb.CmnSys.Licensing
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TargetServerClassRequest")]
    public class TargetServerClassRequest : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private uint? _server_class;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "server_class", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint server_class
        {
            get { return _server_class ?? default(uint); }
            set { _server_class = value;
            OnPropertyChanged("server_class");
            }
        }


        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool server_classSpecified
        {
            get { return _server_class != null; }
            // Example: on a new instance, server_classSpecified = true sets the value to 0 and
            // marks it present without raising PropertyChanged. Setting it false then removes the
            // value.
            set { if (value == (_server_class == null))_server_class = value ? this.server_class : (uint?)null; }
        }
        /// <summary>
        /// The serializer finds this method by the ShouldSerialize naming convention, and returning
        /// false makes it omit field 1 entirely.
        /// </summary>
        private bool ShouldSerializeserver_class() { return server_classSpecified; }
        private void Resetserver_class() { server_classSpecified = false; }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = this.PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Undeclared fields seen while reading are held here lazily so they are written back out
        /// unchanged.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
