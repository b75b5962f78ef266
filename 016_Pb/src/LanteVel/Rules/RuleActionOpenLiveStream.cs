/*
 * Describes a live-stream action: an optional server identifier, repeated user and group
 * identifiers, and an optional 64-bit delay in field 4. Optional values keep presence in a
 * nullable or reference field; the Specified properties expose that presence, and protobuf-net
 * reads it through the ShouldSerialize methods so unset values are never written. The getters hide
 * absence by returning a default. Setters raise PropertyChanged, while the two read-only lists
 * change without notification.
 */
using System;
using System.ComponentModel;

namespace Pb.CmnSys.Rules
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleActionOpenLiveStream")]
    public class RuleActionOpenLiveStream : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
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
        private bool ShouldSerializeserver_uuid() => server_uuidSpecified;
        private void Resetserver_uuid() => server_uuidSpecified = false;

        /// <summary>
        /// Repeated byte-array field 2, written one entry per array in list order. It is filled in
        /// place on read because there is no setter.
        /// </summary>
        private readonly global::System.Collections.Generic.List<byte[]> _user_ids = new global::System.Collections.Generic.List<byte[]>();
        [global::ProtoBuf.ProtoMember(2, Name=@"user_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<byte[]> user_ids => _user_ids;

        private readonly global::System.Collections.Generic.List<byte[]> _group_ids = new global::System.Collections.Generic.List<byte[]>();
        [global::ProtoBuf.ProtoMember(3, Name=@"group_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<byte[]> group_ids => _group_ids;

        /// <summary>
        /// Field 4 is encoded as a plain varint (TwosComplement), so a negative value takes ten
        /// bytes on the wire. The getter returns 0 when the field is unset.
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
            // Example: on a fresh object, setting execution_delaySpecified = true stores 0 and
            // makes field 4 present, so it is written. Setting it to false afterwards returns the
            // field to null, and the stored delay is discarded.
            set
            {
                if (value == (_execution_delay == null))
                    _execution_delay = value ? this.execution_delay : (long?)null;
            }
        }
        private bool ShouldSerializeexecution_delay() => execution_delaySpecified;
        private void Resetexecution_delay() => execution_delaySpecified = false;
        /// <summary>
        /// Raised only from the property setters; toggling a Specified flag or editing a list
        /// raises no event.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
