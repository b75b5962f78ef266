/*
 * Holds three repeated lists of uint values (state, checkpoint and updates) as fields 1, 2 and 3
 * of one protobuf-net message. The lists are created once and never replaced, so callers fill and
 * read them in place. None of their changes raise PropertyChanged.
 */
namespace Pb.CmnSys.VirtualSynchronyTest {
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [ProtoContract(Name = @"VsSyncedConnectionState")]
    [global::System.Serializable()]
    public class VsSyncedConnectionState : IExtensible, INotifyPropertyChanged {

        private readonly List<uint> _state = new List<uint>();
        /// <summary>
        /// Packed puts all values of a list in one length-delimited block instead of a tag per
        /// value, and TwosComplement writes each value as a plain varint. For example, the values
        /// 1, 2 and 300 take four payload bytes (1 + 1 + 2). An empty list writes no block.
        /// </summary>
        [ProtoMember(1, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
        public List<uint> state => _state;
        

        private readonly List<uint> _checkpoint = new List<uint>();
        /// <summary>
        /// Same packed varint encoding as state, under tag 2; reading appends to the existing list.
        /// </summary>
        [ProtoMember(2, Name = @"checkpoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
        public List<uint> checkpoint => _checkpoint;
        

        private readonly List<uint> _updates = new List<uint>();
        /// <summary>
        /// Same encoding under tag 3; values keep their list order on the wire.
        /// </summary>
        [ProtoMember(3, Name = @"updates", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
        public List<uint> updates => _updates;
        
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            var __propertyChanged = this.PropertyChanged;
            if ((__propertyChanged != null)) {
                __propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private IExtension extensionObject;
    }
}
