/*
 * Holds two optional 64-bit counters, generation and messageCount, as a protobuf-net message that
 * also reports edits through INotifyPropertyChanged. Each counter sits in a nullable field so that
 * "never set" differs from an explicit zero. The getter turns null into 0. The setter stores the
 * value and raises PropertyChanged. The Specified, ShouldSerialize and Reset members read or clear
 * that presence, so the serializer writes only counters that were given, and fields this contract
 * does not declare are kept in the extension object.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Pb.CmnSys.Discovery
{
    [global::ProtoBuf.ProtoContract(Name = @"Sequence")]
    [global::System.Serializable]
    public partial class Sequence : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        #region SerializeableBaseViaOptions
        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given property name, and does nothing when no handler is
        /// attached; both value setters call it.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
        #endregion

        private ulong? _generation;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"generation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong generation
        {
            get { return _generation ?? default(ulong); }
            set { _generation = value; OnPropertyChanged("generation"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool generationSpecified
        {
            get { return _generation != null; }
            // Changes presence without raising PropertyChanged, and acts only when the request
            // differs from the current state. With _generation null, setting true stores the
            // getter's 0, so 0 is then written. With _generation at 5, setting false clears it to
            // null, and setting true leaves 5 as it is.
            set { if (value == (_generation == null)) { _generation = value ? generation : (ulong?)null; } }
        }
        private bool ShouldSerializegeneration() { return generationSpecified; }
        private void Resetgeneration() { generationSpecified = false; }
        private ulong? _messageCount;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"messageCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong messageCount
        {
            get { return _messageCount ?? default(ulong); }
            set { _messageCount = value; OnPropertyChanged("messageCount"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool messageCountSpecified
        {
            get { return _messageCount != null; }
            set { if (value == (_messageCount == null)) { _messageCount = value ? messageCount : (ulong?)null; } }
        }
        private bool ShouldSerializemessageCount() { return messageCountSpecified; }
        private void ResetmessageCount() { messageCountSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
