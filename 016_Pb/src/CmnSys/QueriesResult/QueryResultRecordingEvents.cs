/*
 * Protobuf-net envelope whose single repeated field 1 carries RecordingEventReturn messages, each
 * bundling an event, its linked event, a description and a recording device name. Because results
 * is getter-only and initialised inline, an empty reply decodes to an empty list rather than null.
 */
using global::System;
using global::System.ComponentModel;
using global::System.Collections;
using System.Collections.Generic;
using global::ProtoBuf;
namespace Pb.CmnSys.QueriesResult
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QueryResultRecordingEvents")]
    public class QueryResultRecordingEvents : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        public QueryResultRecordingEvents() {}
        private readonly List<RecordingEventReturn> _results = new List<RecordingEventReturn>();
        [global::ProtoBuf.ProtoMember(1, Name=@"results", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<RecordingEventReturn> results
        {
            get { return _results; }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) { if (PropertyChanged != null) PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName)); }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Fields with undeclared tags are stored in extensionObject when asked for with
        /// createIfMissing set, so they round-trip.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
