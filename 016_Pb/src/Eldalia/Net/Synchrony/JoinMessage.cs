/*
 * Defines a Protocol Buffers message with two repeated fields: a list of byte arrays and a list of
 * unsigned integers. Both lists are readonly and getter-only, so callers and the deserializer add
 * to them in place. Empty lists write nothing.
 */
using System;
using System.Collections.Generic;

namespace Pb.Net.Synchrony
{
    using ProtoBuf;

    [global::ProtoBuf.ProtoContract(Name = "JoinMessage")]
    [global::System.Serializable]
    public class JoinMessage : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Each byte[] is written as a separate length-delimited entry under field 1.
        /// </summary>
        private readonly global::System.Collections.Generic.List<byte[]> _all_processes_sorted = new global::System.Collections.Generic.List<byte[]>();
        private readonly global::System.Collections.Generic.List<uint> _last_active_milli_sec = new global::System.Collections.Generic.List<uint>();

        [global::ProtoBuf.ProtoMember(1, Name = @"all_processes_sorted", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<byte[]> all_processes_sorted
        {
            get { return _all_processes_sorted; }
        }

        /// <summary>
        /// This list is not packed, unlike the integer lists in the other messages, so each value
        /// is written with its own tag, adding about one byte per element.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"last_active_milli_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> last_active_milli_sec
        {
            get { return _last_active_milli_sec; }
        }
        /// <summary>
        /// Keeps fields with undeclared numbers across a read and write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
