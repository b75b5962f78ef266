/*
 * Protobuf-net message for one recording event result: an event, a linked event, an EventDesc and
 * a recording device string at tags 1 to 4; QueryResultRecordingEvents carries a list of them. The
 * three message fields use null as absent. The string keeps a null backing field for absent and
 * reads as an empty string, and recording_deviceSpecified with its ShouldSerialize and Reset
 * helpers all work on that backing field. Every property setter raises PropertyChanged with the
 * wire name.
 */
using global::System;
using global::System.ComponentModel;
using global::System.Collections;
using global::ProtoBuf;
namespace Pb.CmnSys.QueriesResult
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RecordingEventReturn")]
    public class RecordingEventReturn : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        public RecordingEventReturn() {}
        private global::Pb.CmnSys.Events.Event _event;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"event", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.CmnSys.Events.Event @event
        {
            get { return _event; }
            set { _event = value; OnPropertyChanged("event"); }
        }

        private global::Pb.CmnSys.Events.Event _linked_event;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"linked_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.CmnSys.Events.Event linked_event
        {
            get { return _linked_event; }
            set { _linked_event = value; OnPropertyChanged("linked_event"); }
        }

        private global::Pb.CmnSys.Stor.EventDesc _event_desc;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"event_desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.CmnSys.Stor.EventDesc event_desc
        {
            get { return _event_desc; }
            set { _event_desc = value; OnPropertyChanged("event_desc"); }
        }

        private string _recording_device;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"recording_device", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string recording_device
        {
            // Absent reads as empty text, so a caller cannot tell absent from an explicitly set
            // empty string without recording_deviceSpecified.
            get { return _recording_device ?? (""); }
            set { _recording_device = value; OnPropertyChanged("recording_device"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool recording_deviceSpecified
        {
            get { return _recording_device != null; }
            // Acts only on a change of presence: true on an absent field stores the getter's
            // empty-string fallback, so the field is then written; false on a present field resets
            // it to null. It raises no PropertyChanged.
            set { if (value == (_recording_device == null)) _recording_device = value ? recording_device : (string)null; }
        }
        private bool ShouldSerializerecording_device() { return recording_deviceSpecified; }
        private void Resetrecording_device() { recording_deviceSpecified = false; }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) { if (PropertyChanged != null) PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName)); }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
