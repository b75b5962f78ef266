/*
 * Message types for a command exchange, serialized with protobuf-net. CommandReq sends one
 * optional string. CommandRsp returns an optional string, an optional byte array and an optional
 * Context string under tags 1 to 3. Each optional field is kept in a nullable backing field, so
 * "never set" and "set to empty" stay apart, and the Specified, ShouldSerialize and Reset members
 * all read or clear that one field. Property setters raise PropertyChanged, but the Specified
 * setters write the field directly and raise nothing. Fields the reader meets but these classes do
 * not declare are kept in extensionObject, so they survive a read-then-write.
 */
#pragma warning disable CS0612, CS1591, CS3021, CS8981
namespace Pb.Rpc.SvcConsole
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CommandReq")]
    public class CommandReq : global::ProtoBuf.IExtensible
      , global::System.ComponentModel.INotifyPropertyChanged
    {
        private string _command;
        /// <summary>
        /// Tag 1 is what goes on the wire, not the member name, so renumbering it breaks
        /// compatibility with any peer built from the same schema.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"command", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string command
        {
            // An unset command reads as "", so the getter alone cannot tell unset from empty;
            // commandSpecified answers that.
            get { return _command ?? ""; }
            // Raises PropertyChanged on every assignment, even when the value is unchanged.
            // Assigning null returns the field to the unset state.
            set { _command = value; OnPropertyChanged(@"command"); }
        }
        /// <summary>Gets or sets whether the value of the property 'command' was explicitly assigned</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool commandSpecified
        {
            get { return _command != null; }
            // Acts only when asked to change state. Turning it on while unset stores the getter's
            // "", so an empty string will be written. Turning it off discards the stored text.
            // Example: after command = "x", commandSpecified = false leaves command reading "".
            set { if (value == (_command == null)) _command = value ? command : null; }
        }
        /// <summary>
        /// protobuf-net matches ShouldSerialize and Reset methods to the command member by name, so
        /// the suffix must stay exact; the field is written only while it holds a non-null string.
        /// </summary>
        private bool ShouldSerializecommand() { return commandSpecified; }
        private void Resetcommand() { commandSpecified = false; }

        /// <summary>
        /// Stays null until protobuf-net needs somewhere to keep fields with tags this class does
        /// not declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate first means a handler removed on another thread between the
            // check and the call cannot cause a null invocation.
            var handler = PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Implemented explicitly to keep it off the public surface. Passing the field by ref lets
        /// the library create the store on first need, and later calls on this instance see the
        /// same store.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CommandRsp")]
    public class CommandRsp : global::ProtoBuf.IExtensible
      , global::System.ComponentModel.INotifyPropertyChanged
    {
        private string _response;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string response
        {
            // Like command, an unset response reads as "" rather than null.
            get { return _response ?? ""; }
            set { _response = value; OnPropertyChanged(@"response"); }
        }
        /// <summary>Gets or sets whether the value of the property 'response' was explicitly assigned</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool responseSpecified
        {
            get { return _response != null; }
            set { if (value == (_response == null)) _response = value ? response : null; }
        }
        private bool ShouldSerializeresponse() { return responseSpecified; }
        private void Resetresponse() { responseSpecified = false; }

        private byte[] _data;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] data
        {
            // Unlike the string getters, there is no empty fallback here: unset data reads as
            // null, while an assigned empty array already makes dataSpecified true.
            get { return _data ?? null; }
            set { _data = value; OnPropertyChanged(@"data"); }
        }
        /// <summary>Gets or sets whether the value of the property 'data' was explicitly assigned</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool dataSpecified
        {
            get { return _data != null; }
            set { if (value == (_data == null)) _data = value ? data : null; }
        }
        private bool ShouldSerializedata() { return dataSpecified; }
        private void Resetdata() { dataSpecified = false; }

        private string _Context;
        /// <summary>
        /// Context keeps its capital C in both the member and the wire name; tag 3 is what
        /// identifies it on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"Context", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Context
        {
            get { return _Context ?? ""; }
            set { _Context = value; OnPropertyChanged(@"Context"); }
        }
        /// <summary>Gets or sets whether the value of the property 'Context' was explicitly assigned</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ContextSpecified
        {
            get { return _Context != null; }
            set { if (value == (_Context == null)) _Context = value ? Context : null; }
        }
        private bool ShouldSerializeContext() { return ContextSpecified; }
        private void ResetContext() { ContextSpecified = false; }

        /// <summary>
        /// Separate from the store in CommandReq; each message instance keeps its own unknown
        /// fields.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS0612, CS1591, CS3021, CS8981
