/*
 * A protobuf-net contract for a header with a numeric message type and three byte-array fields for
 * message id, source and destination. Each member sits on a nullable field so that presence is
 * tracked apart from value; the Specified, ShouldSerialize and Reset members decide whether the
 * serializer writes it, and setting a value property raises PropertyChanged.
 */
namespace Pb.Net.Udp
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    [Serializable, ProtoContract(Name=@"MessageHeader")]
    public class MessageHeader : IExtensible, INotifyPropertyChanged
    {
        private uint? _msgType;
        [ProtoMember(1, IsRequired = false, Name=@"msgType", DataFormat = DataFormat.TwosComplement)]
        public uint msgType
        {
          // Unset reads as 0, so a reader cannot tell it from an explicit 0 unless it checks
          // msgTypeSpecified.
          get { return _msgType ?? 0; }
          set { _msgType = value; OnPropertyChanged("msgType"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool msgTypeSpecified
        {
          get { return this._msgType != null; }
          set { if (value == (this._msgType == null)) this._msgType = value ? this.msgType : (uint?)null; }
        }
        private bool ShouldSerializemsgType() { return msgTypeSpecified; }
        private void ResetmsgType() { msgTypeSpecified = false; }

        private byte[] _msgId;
        [ProtoMember(2, IsRequired = false, Name=@"msgId", DataFormat = DataFormat.Default)]
        public byte[] msgId
        {
          // Stored and returned by reference; changing the array's bytes from outside raises no
          // event.
          get { return _msgId ?? null; }
          set { _msgId = value; OnPropertyChanged("msgId"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool msgIdSpecified
        {
          get { return this._msgId != null; }
          // Setting false clears the array so that field 2 is omitted; the Specified setter never
          // raises PropertyChanged.
          set { if (value == (this._msgId == null)) this._msgId = value ? this.msgId : (byte[]) null; }
        }
        private bool ShouldSerializemsgId() { return msgIdSpecified; }
        private void ResetmsgId() { msgIdSpecified = false; }

        private byte[] _source;
        [ProtoMember(3, IsRequired = false, Name=@"source", DataFormat = DataFormat.Default)]
        public byte[] source
        {
          get { return _source ?? null; }
          set { _source = value; OnPropertyChanged("source"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool sourceSpecified
        {
          get { return this._source != null; }
          set { if (value == (this._source == null)) this._source = value ? this.source : (byte[]) null; }
        }
        private bool ShouldSerializesource() { return sourceSpecified; }
        private void Resetsource() { sourceSpecified = false; }

        private byte[] _destination;
        [ProtoMember(4, IsRequired = false, Name=@"destination", DataFormat = DataFormat.Default)]
        public byte[] destination
        {
          get { return _destination ?? null; }
          set { _destination = value; OnPropertyChanged("destination"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool destinationSpecified
        {
          get { return this._destination != null; }
          set { if (value == (this._destination == null)) this._destination = value ? this.destination : (byte[]) null; }
        }
        private bool ShouldSerializedestination() { return destinationSpecified; }
        private void Resetdestination() { destinationSpecified = false; }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The check skips raising the event when nothing is subscribed.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        { if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
    
        /// <summary>
        /// Keeps fields that this contract does not know so they survive a decode-then-encode round
        /// trip; they are created only on request.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
