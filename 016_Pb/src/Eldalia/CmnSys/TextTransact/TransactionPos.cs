/*
 * Describes one transaction as a protobuf-net message: a numeric id, its source, a device id,
 * start and end times, and the ordered TransactLine messages it contains. The source is identified
 * three ways: by Uuid (tag 2), by name (tag 7) and by Gid (tag 9). Nothing here keeps those three
 * consistent. Scalars and strings keep presence in nullable backing fields that the
 * ShouldSerialize methods consult. Message fields are absent when null, and every setter raises
 * PropertyChanged.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace Pb.CmnSys.TextTransact
{   
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TransactionPos")]
    public partial class TransactionPos : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private ulong? _id;

        /// <summary>
        /// Unsigned 64-bit id written as a plain varint.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong id
        {
            // Here default is 0 for ulong, so without idSpecified an unset id and an id of 0 look
            // the same.
            get => _id ?? default;
            set { _id = value; OnPropertyChanged("id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool idSpecified
        {
            get => _id != null;
            // Turning presence on for an unset id stores 0, which is then serialized. Turning it
            // off returns the field to null.
            set { if (value == (_id == null)) _id = value ? this.id : (ulong?)null; }
        }
        private bool ShouldSerializeid() { return idSpecified; }
        private void Resetid() { idSpecified = false; }
        
        private Pb.Legacy.Eagle.Uuid _text_source_id;
        
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"text_source_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Legacy.Eagle.Uuid text_source_id
        {
            get { return _text_source_id; }
            set { _text_source_id = value; OnPropertyChanged("text_source_id"); }
        }
        
        private string _device_id;
        
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string device_id
        {
            // Unset reads as an empty string. device_idSpecified tells it apart from an id
            // explicitly set to empty.
            get { return _device_id ?? ""; }
            set { _device_id = value; OnPropertyChanged("device_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool device_idSpecified
        {
            get { return _device_id != null; }
            set { if (value == (_device_id == null)) _device_id = value ? this.device_id : (string)null; }
        }
        private bool ShouldSerializedevice_id() { return device_idSpecified; }
        private void Resetdevice_id() { device_idSpecified = false; }

        private long? _start_time;

        /// <summary>
        /// ZigZag keeps negative values short, for example -1 encodes as 1. Unset reads as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long start_time
        {
            get => _start_time ?? default;
            set { _start_time = value; OnPropertyChanged("start_time"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool start_timeSpecified
        {
            get { return _start_time != null; }
            set { if (value == (_start_time == null)) _start_time = value ? this.start_time : (long?)null; }
        }
        private bool ShouldSerializestart_time() { return start_timeSpecified; }
        private void Resetstart_time() { start_timeSpecified = false; }

        private long? _end_time;

        /// <summary>
        /// Set independently of start_time. The class does not check that end follows start, so a
        /// reader may see end_time below start_time or only one of them set.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long end_time
        {
            get => _end_time ?? default;
            set { _end_time = value; OnPropertyChanged("end_time"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool end_timeSpecified
        {
            get { return _end_time != null; }
            set { if (value == (_end_time == null)) _end_time = value ? this.end_time : (long?)null; }
        }
        private bool ShouldSerializeend_time() { return end_timeSpecified; }
        private void Resetend_time() { end_timeSpecified = false; }
        
        /// <summary>
        /// Read-only reference created with the object, into which protobuf-net adds deserialized
        /// lines. The repeated field keeps lines in the order they were written.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TransactLine> _transact_lines = new global::System.Collections.Generic.List<TransactLine>();
        
        [global::ProtoBuf.ProtoMemberAttribute(6, Name=@"transact_lines", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TransactLine> transact_lines
        {
            // In-place edits to the list raise no PropertyChanged.
            get { return _transact_lines; }
        }

        private string _text_source_name;

        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"text_source_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string text_source_name
        {
            get => _text_source_name ?? "";
            set { _text_source_name = value; OnPropertyChanged("text_source_name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool text_source_nameSpecified
        {
            get => _text_source_name != null;
            set { if (value == (_text_source_name == null)) _text_source_name = value ? this.text_source_name : (string)null; }
        }
        private bool ShouldSerializetext_source_name() { return text_source_nameSpecified; }
        private void Resettext_source_name() { text_source_nameSpecified = false; }

        private Gid _text_source_gid;

        /// <summary>
        /// Tag 9 follows tag 7, and no tag 8 is declared here. Keep the number as is, since peers
        /// match this field by tag.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"text_source_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid text_source_gid
        {
            get => _text_source_gid;
            set { _text_source_gid = value; OnPropertyChanged("text_source_gid"); }
        }

        /// <summary>
        /// Raised with the exact property name from each setter, even when the new value equals the
        /// old one.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Keeps undeclared fields seen while reading, so they are written back out.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
