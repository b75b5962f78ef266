/*
 * Defines a Protocol Buffers message with one optional boolean field, leaving, which reads false
 * when absent. A nullable backing field records presence, and leavingSpecified reports or toggles
 * it. ShouldSerialize/Reset let protobuf-net skip the field when it is absent. An explicit false
 * and an absent value therefore differ on the wire, but both read the same through the getter.
 */
using System;

namespace Pb.Net.Synchrony
{
    using ProtoBuf;

    [global::ProtoBuf.ProtoContract(Name = "ProbeMessage")]
    [global::System.Serializable]
    public class ProbeMessage : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        private bool? _leaving;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"leaving", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool leaving
        {
            get => _leaving ?? false;
            set { _leaving = value; this.OnPropertyChanged("leaving"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool leavingSpecified
        {
            get => _leaving != null;
            // Setting true on an absent flag stores false and marks it present, so a false is then
            // written. Setting false clears it. Neither case raises PropertyChanged.
            set { if (value == (_leaving == null)) _leaving = value ? this.leaving : (bool?)null; }
        }
        private bool ShouldSerializeleaving() => leavingSpecified;
        private void Resetleaving() => leavingSpecified = false;

        /// <summary>
        /// Holds unrecognised fields so that they round-trip, and is created only on request.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
