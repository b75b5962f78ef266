/*
 * Holds one rule action's data as a protobuf-net message: an optional server identifier in field 1
 * and two repeated byte-array lists of user and group identifiers in fields 2 and 3. The optional
 * field tracks presence by null, and the serializer calls ShouldSerializeserver_uuid before
 * writing it. Setting server_uuid raises PropertyChanged for bound views. Fields read from the
 * wire that this class does not map are kept in the extension object.
 */
using System;
using System.ComponentModel;

namespace Pb.CmnSys.Rules
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleActionMsgUsers")]
    public class RuleActionMsgUsers : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null means field 1 is absent; a non-null array, even one of length zero, counts as
        /// present and is written.
        /// </summary>
        private byte[] _server_uuid = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"server_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] server_uuid
        {
            get { return _server_uuid; }
            set { _server_uuid = value; OnPropertyChanged("server_uuid"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool server_uuidSpecified
        {
            get => _server_uuid != null;
            set
            {
                if (value == (_server_uuid == null))
                    _server_uuid = value ? this.server_uuid : null;
            }
        }
        /// <summary>
        /// protobuf-net finds these two methods by name: ShouldSerialize decides whether field 1 is
        /// written, and Reset clears it through the Specified setter.
        /// </summary>
        private bool ShouldSerializeserver_uuid() => server_uuidSpecified;
        private void Resetserver_uuid() => server_uuidSpecified = false;

        /// <summary>
        /// Only the list contents ever change, since there is no setter. Adding or removing entries
        /// raises no PropertyChanged, because only property setters call OnPropertyChanged. An
        /// empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<byte[]> _user_ids = new global::System.Collections.Generic.List<byte[]>();
        [global::ProtoBuf.ProtoMember(2, Name=@"user_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<byte[]> user_ids => _user_ids;

        private readonly global::System.Collections.Generic.List<byte[]> _group_ids = new global::System.Collections.Generic.List<byte[]>();
        [global::ProtoBuf.ProtoMember(3, Name=@"group_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<byte[]> group_ids => _group_ids;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
