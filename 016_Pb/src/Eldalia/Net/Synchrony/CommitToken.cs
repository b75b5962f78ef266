/*
 * Defines a Protocol Buffers message made only of six repeated fields: two lists of byte arrays
 * and four packed lists of integers. Each list is created once, held in a readonly field and
 * exposed through a getter only. Callers and the deserializer therefore fill each list in place
 * rather than replace it. Repeated fields carry no presence flag, so an empty list writes nothing
 * and reads back empty. The three long lists use ZigZag encoding, and the uint list writes plain
 * varints.
 */
using System;
using System.Collections.Generic;

namespace Pb.Net.Synchrony
{
    using ProtoBuf;

    [global::ProtoBuf.ProtoContract(Name = "CommitToken")]
    [global::System.Serializable]
    public class CommitToken : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Each byte[] element is written as its own length-delimited entry under its field number,
        /// because packing does not apply to byte arrays.
        /// </summary>
        private readonly global::System.Collections.Generic.List<byte[]> _candidate_process_list = new global::System.Collections.Generic.List<byte[]>();

        private readonly global::System.Collections.Generic.List<byte[]> _coordinator_process_list = new global::System.Collections.Generic.List<byte[]>();

        /// <summary>
        /// Packed: all values share one tag and one length-delimited block instead of a tag per
        /// element.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _ring_coordinator_idx_list = new global::System.Collections.Generic.List<uint>();
        /// <summary>
        /// ZigZag keeps small magnitudes short whatever their sign: -1 encodes as 1 and 1 as 2, one
        /// byte each. Plain two's complement would spend ten bytes on -1.
        /// </summary>
        private readonly global::System.Collections.Generic.List<long> _ring_seq_delta = new global::System.Collections.Generic.List<long>();

        private readonly global::System.Collections.Generic.List<long> _process_lwm_delta = new global::System.Collections.Generic.List<long>();
        private readonly global::System.Collections.Generic.List<long> _process_high_delivered_delta = new global::System.Collections.Generic.List<long>();

        [global::ProtoBuf.ProtoMember(1, Name = @"candidate_process_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<byte[]> candidate_process_list
        {
            // There is no setter, so to replace the contents, clear the returned list and refill
            // it.
            get { return _candidate_process_list; }
        }
        [global::ProtoBuf.ProtoMember(2, Name = @"coordinator_process_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<byte[]> coordinator_process_list
        {
            get { return _coordinator_process_list; }
        }
        [global::ProtoBuf.ProtoMember(3, Name = @"ring_coordinator_idx_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<uint> ring_coordinator_idx_list
        {
            get { return _ring_coordinator_idx_list; }
        }
        [global::ProtoBuf.ProtoMember(4, Name = @"ring_seq_delta", DataFormat = global::ProtoBuf.DataFormat.ZigZag, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<long> ring_seq_delta
        {
            get { return _ring_seq_delta; }
        }
        [global::ProtoBuf.ProtoMember(5, Name = @"process_lwm_delta", DataFormat = global::ProtoBuf.DataFormat.ZigZag, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<long> process_lwm_delta
        {
            get { return _process_lwm_delta; }
        }

        [global::ProtoBuf.ProtoMember(6, Name = @"process_high_delivered_delta", DataFormat = global::ProtoBuf.DataFormat.ZigZag, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<long> process_high_delivered_delta
        {
            get { return _process_high_delivered_delta; }
        }

        /// <summary>
        /// Keeps fields with undeclared numbers so that they are written back out after a read.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
