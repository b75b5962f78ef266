/*
 * Defines a Protocol Buffers message with six optional scalar fields and two packed repeated lists
 * of numbers. Each scalar has a nullable backing field where null means absent. Its value property
 * reads 0 when absent, its Specified property reports or toggles presence, and its
 * ShouldSerialize/Reset methods let protobuf-net skip it when absent. The two lists are readonly
 * and getter-only, so they are filled in place. Field 8 is declared between fields 3 and 4: field
 * numbers, not declaration order, identify fields on the wire, so changing or reusing a number
 * breaks compatibility with existing peers.
 */
using System;

namespace Pb.Net.Synchrony
{
    using ProtoBuf;

    [global::ProtoBuf.ProtoContract(Name = "ControlToken")]
    [global::System.Serializable]
    public class ControlToken : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Null in these six fields means absent. The getters return 0 for both absent and an
        /// explicit 0, so only the Specified properties tell the two apart.
        /// </summary>
        private ulong? _lowest_received_message_sequence;
        private ulong? _highest_received_message_sequence;
        private uint? _lowest_received_message_process_idx;
        private ulong? _reserved_message_sequence;
        private uint? _message_count_this_rotation;
        private uint? _backlog_message_count;
        private readonly global::System.Collections.Generic.List<ulong> _retransmit_list_delta = new global::System.Collections.Generic.List<ulong>();
        private readonly global::System.Collections.Generic.List<long> _retransmit_list_sequence_delta = new global::System.Collections.Generic.List<long>();

        /// <summary>
        /// Leaves every scalar absent and both lists empty.
        /// </summary>
        public ControlToken()
        {
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"lowest_received_message_sequence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong lowest_received_message_sequence
        {
            // An absent value reads as 0 through the default of ulong.
            get { return _lowest_received_message_sequence ?? default(ulong); }
            // Storing any value, including 0, marks the field present so it is written. The event
            // fires even when the value is unchanged.
            set { _lowest_received_message_sequence = value; this.OnPropertyChanged("lowest_received_message_sequence"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool lowest_received_message_sequenceSpecified
        {
            get => _lowest_received_message_sequence != null;
            // Changes state only when the request differs from it. Setting true on an absent field
            // stores 0, so field 1 is then written as a zero varint. Setting false drops the
            // stored value. No PropertyChanged is raised.
            set { if (value == (_lowest_received_message_sequence == null)) _lowest_received_message_sequence = value ? this.lowest_received_message_sequence : (ulong?)null; }
        }
        /// <summary>
        /// protobuf-net finds this method and Reset by their names. Both go through the Specified
        /// property, so the written output matches what the Specified property reports.
        /// </summary>
        private bool ShouldSerializelowest_received_message_sequence() => lowest_received_message_sequenceSpecified;
        private void Resetlowest_received_message_sequence() => lowest_received_message_sequenceSpecified = false;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"highest_received_message_sequence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong highest_received_message_sequence
        {
            get { return _highest_received_message_sequence ?? default(ulong); }
            set { _highest_received_message_sequence = value; this.OnPropertyChanged("highest_received_message_sequence"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool highest_received_message_sequenceSpecified
        {
            get => _highest_received_message_sequence != null;
            set { if (value == (_highest_received_message_sequence == null)) _highest_received_message_sequence = value ? this.highest_received_message_sequence : (ulong?)null; }
        }
        private bool ShouldSerializehighest_received_message_sequence() => highest_received_message_sequenceSpecified;
        private void Resethighest_received_message_sequence() => highest_received_message_sequenceSpecified = false;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"lowest_received_message_process_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint lowest_received_message_process_idx
        {
            // An absent value reads as index 0, the same as an explicit 0; check
            // lowest_received_message_process_idxSpecified to tell them apart.
            get { return _lowest_received_message_process_idx ?? default(uint); }
            set { _lowest_received_message_process_idx = value; this.OnPropertyChanged("lowest_received_message_process_idx"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool lowest_received_message_process_idxSpecified
        {
            get => _lowest_received_message_process_idx != null;
            set { if (value == (_lowest_received_message_process_idx == null)) _lowest_received_message_process_idx = value ? this.lowest_received_message_process_idx : (uint?)null; }
        }
        private bool ShouldSerializelowest_received_message_process_idx() => lowest_received_message_process_idxSpecified;
        private void Resetlowest_received_message_process_idx() => lowest_received_message_process_idxSpecified = false;

        /// <summary>
        /// This field carries number 8 even though it sits between 3 and 4 in the source. Readers
        /// match it by number only.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"reserved_message_sequence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong reserved_message_sequence
        {
            get { return _reserved_message_sequence ?? default(ulong); }
            set { _reserved_message_sequence = value; this.OnPropertyChanged("reserved_message_sequence"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool reserved_message_sequenceSpecified
        {
            get => _reserved_message_sequence != null;
            set { if (value == (_reserved_message_sequence == null)) _reserved_message_sequence = value ? this.reserved_message_sequence : (ulong?)null; }
        }
        private bool ShouldSerializereserved_message_sequence() => reserved_message_sequenceSpecified;
        private void Resetreserved_message_sequence() => reserved_message_sequenceSpecified = false;

        /// <summary>
        /// The same presence rules apply here: a fresh token omits this count until a value is
        /// assigned or the Specified flag is set to true.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"message_count_this_rotation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint message_count_this_rotation
        {
            get { return _message_count_this_rotation ?? default(uint); }
            set { _message_count_this_rotation = value; this.OnPropertyChanged("message_count_this_rotation"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool message_count_this_rotationSpecified
        {
            get => _message_count_this_rotation != null;
            set { if (value == (_message_count_this_rotation == null)) _message_count_this_rotation = value ? this.message_count_this_rotation : (uint?)null; }
        }
        private bool ShouldSerializemessage_count_this_rotation() => message_count_this_rotationSpecified;
        private void Resetmessage_count_this_rotation() => message_count_this_rotationSpecified = false;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"backlog_message_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint backlog_message_count
        {
            // A uint written as a plain varint: values up to 127 take one byte, and the largest
            // values take five.
            get { return _backlog_message_count ?? default(uint); }
            set { _backlog_message_count = value; this.OnPropertyChanged("backlog_message_count"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool backlog_message_countSpecified
        {
            get => _backlog_message_count != null;
            set { if (value == (_backlog_message_count == null)) _backlog_message_count = value ? this.backlog_message_count : (uint?)null; }
        }
        private bool ShouldSerializebacklog_message_count() => backlog_message_countSpecified;
        private void Resetbacklog_message_count() => backlog_message_countSpecified = false;

        /// <summary>
        /// Packed plain varints of ulong: each value up to 127 costs one byte, while values near
        /// ulong.MaxValue cost ten. Negative differences cannot be expressed in this list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name = @"retransmit_list_delta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<ulong> retransmit_list_delta
        {
            get { return _retransmit_list_delta; }
        }

        /// <summary>
        /// Packed ZigZag of long, so entries may be negative and small ones stay cheap; for example
        /// -2 encodes as 3 in one byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name = @"retransmit_list_sequence_delta", DataFormat = global::ProtoBuf.DataFormat.ZigZag, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<long> retransmit_list_sequence_delta
        {
            get { return _retransmit_list_sequence_delta; }
        }

        /// <summary>
        /// Holds unrecognised fields from a read so that they round-trip. It is created only when
        /// asked with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
