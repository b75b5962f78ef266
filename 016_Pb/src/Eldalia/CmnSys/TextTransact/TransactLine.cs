/*
 * Represents one captured line as a protobuf-net message: a timestamp, the raw bytes and a list of
 * LineItem messages. Setters raise PropertyChanged. The timestamp and raw bytes track presence
 * through null backing fields that decide whether they are serialized. The item list always
 * exists, and only its contents change.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace Pb.CmnSys.TextTransact
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TransactLine")]
    public partial class TransactLine : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private long? _timestamp;

        /// <summary>
        /// Signed value in ZigZag encoding. Unset reads as 0, so check timestampSpecified before
        /// treating 0 as a real time.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long timestamp
        {
            get { return _timestamp ?? default(long); }
            set { _timestamp = value; OnPropertyChanged("timestamp"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool timestampSpecified
        {
            get { return _timestamp != null; }
            set { if (value == (_timestamp == null)) _timestamp = value ? this.timestamp : (long?)null; }
        }
        private bool ShouldSerializetimestamp() { return timestampSpecified; }
        private void Resettimestamp() { timestampSpecified = false; }
        
        /// <summary>
        /// Declared before raw_line but tagged 3. protobuf-net matches fields by tag, not by
        /// declaration order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<LineItem> _line_items = new global::System.Collections.Generic.List<LineItem>();
        
        [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"line_items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<LineItem> line_items
        {
            // Returns the same list every time, and adding or removing items raises no
            // PropertyChanged.
            get { return _line_items; }
        }

        private byte[] _raw_line;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"raw_line", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] raw_line
        {
            // The default of byte[] is null, so an unset raw line reads as null, not an empty
            // array.
            get => _raw_line ?? default;
            set { _raw_line = value; OnPropertyChanged("raw_line"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool raw_lineSpecified
        {
            get => _raw_line != null;
            // Setting false on a present value drops it to null without raising PropertyChanged.
            set { if (value == (_raw_line == null)) _raw_line = value ? this.raw_line : (byte[])null; }
        }
        private bool ShouldSerializeraw_line() { return raw_lineSpecified; }
        private void Resetraw_line() { raw_lineSpecified = false; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
