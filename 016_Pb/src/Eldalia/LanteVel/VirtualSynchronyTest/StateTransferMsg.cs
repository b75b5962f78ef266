/*
 * Bundles a SharedVsState message (field 1) with a repeated list of byte arrays (field 2) into one
 * protobuf-net message. The nested message is held by reference, and its setter raises
 * PropertyChanged. The list is created once and filled in place when reading.
 */
namespace Pb.CmnSys.VirtualSynchronyTest {
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [ProtoContract(Name = @"StateTransferMsg")]
    [global::System.Serializable()]
    public class StateTransferMsg : IExtensible, INotifyPropertyChanged {

        /// <summary>
        /// Null leaves field 1 out of the encoding.
        /// </summary>
        private SharedVsState _shared_state;
        [ProtoMember(1, IsRequired = false, Name = @"shared_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public SharedVsState shared_state {
            get { return _shared_state; }
            set {
                _shared_state = value;
                this.OnPropertyChanged("shared_state");
            }
        }

        /// <summary>
        /// Each byte array is written as its own entry of field 2, in list order, and decoding
        /// appends to this same list. Adding or removing items raises no PropertyChanged.
        /// </summary>
        private readonly List<byte[]> _processes_applies_to = new List<byte[]>();
        [ProtoMember(2, Name = @"processes_applies_to", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<byte[]> processes_applies_to => _processes_applies_to;
        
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
