/*
 * Describes an intercom call action: an optional target server identifier, repeated user and group
 * identifiers, an optional delay in field 4, and a repeated list of Gid messages in field 5.
 * Optional values track presence by null and are written only when ShouldSerialize reports them as
 * set. The lists are read-only references that protobuf-net fills in place. Property setters raise
 * PropertyChanged, but adding to any of the three lists does not.
 */
using System;
using System.ComponentModel;

namespace Pb.CmnSys.Rules
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleActionVideoIntercomCall")]
    public class RuleActionVideoIntercomCall : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private byte[] _server_uuid = null;
        /// <summary>
        ///  target server server_uuid
        /// </summary>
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
        private bool ShouldSerializeserver_uuid() => server_uuidSpecified;
        private void Resetserver_uuid() => server_uuidSpecified = false;

        /// <summary>
        /// The user and group lists hold raw byte arrays, one repeated entry per array. Entries are
        /// written in list order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<byte[]> _user_ids = new global::System.Collections.Generic.List<byte[]>();
        [global::ProtoBuf.ProtoMember(2, Name=@"user_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<byte[]> user_ids => _user_ids;

        private readonly global::System.Collections.Generic.List<byte[]> _group_ids = new global::System.Collections.Generic.List<byte[]>();
        [global::ProtoBuf.ProtoMember(3, Name=@"group_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<byte[]> group_ids => _group_ids;

        /// <summary>
        /// Unset reads as 0 through the getter. TwosComplement encoding makes a negative delay cost
        /// ten bytes on the wire.
        /// </summary>
        private long? _execution_delay = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"execution_delay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long execution_delay
        {
            get => _execution_delay ?? default(long);
            set { _execution_delay = value; OnPropertyChanged("execution_delay"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool execution_delaySpecified
        {
            get => _execution_delay != null;
            // Example: with no delay set, execution_delaySpecified = true stores 0 and field 4 is
            // then written. Setting it to false drops the value so the field is skipped, and
            // setting execution_delay = 3 marks it present again.
            set
            {
                if (value == (_execution_delay == null))
                    _execution_delay = value ? this.execution_delay : (long?)null;
            }
        }
        private bool ShouldSerializeexecution_delay() => execution_delaySpecified;
        private void Resetexecution_delay() => execution_delaySpecified = false;

        /// <summary>
        /// Field 5 holds nested Gid messages, each written as its own length-delimited entry in
        /// list order. An empty list writes nothing and reads back as empty.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Gid> _client_ids = new global::System.Collections.Generic.List<Gid>();
        [global::ProtoBuf.ProtoMember(5, Name=@"client_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Gid> client_ids => _client_ids;
        /// <summary>
        /// Raised only by the two scalar setters in this class; list edits and Specified toggles
        /// are silent.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
