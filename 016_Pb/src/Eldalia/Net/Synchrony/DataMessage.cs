/*
 * Defines a Protocol Buffers message with one optional boolean field that reads as true when
 * absent, not false. A nullable backing field tracks presence, and safe_deliverySpecified reports
 * or toggles it. ShouldSerialize/Reset pass that presence to protobuf-net, so an absent flag is
 * not written.
 */
using System;

namespace Pb.Net.Synchrony
{
    using ProtoBuf;

    [global::ProtoBuf.ProtoContract(Name = "DataMessage")]
    [global::System.Serializable]
    public class DataMessage : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        private bool? _safe_delivery;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"safe_delivery", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool safe_delivery
        {
            // An absent value reads true. Assigning false marks it present, so the false is
            // written and read back as false.
            get { return _safe_delivery ?? true; }
            set { _safe_delivery = value; this.OnPropertyChanged("safe_delivery"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool safe_deliverySpecified
        {
            get => _safe_delivery != null;
            // Setting true on an absent flag stores true, the read default, and marks it present.
            // Setting false clears it, after which the getter reports true again.
            set { if (value == (_safe_delivery == null)) _safe_delivery = value ? this.safe_delivery : (bool?)null; }
        }
        private bool ShouldSerializesafe_delivery() => safe_deliverySpecified;
        private void Resetsafe_delivery() => safe_deliverySpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
