/*
 * Protobuf-net envelope returning Stor EventDesc entries as repeated field 1; the same EventDesc
 * type also appears singly in RecordingEventReturn.event_desc. With no settable property, the
 * class's own code never raises PropertyChanged, and the results list exists from construction
 * onward.
 */
using global::System;
using global::System.ComponentModel;
using global::System.Collections;
using System.Collections.Generic;
using global::ProtoBuf;
namespace Pb.CmnSys.QueriesResult
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QueryResultRecordingsEventDescs")]
    public class QueryResultRecordingsEventDescs : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        public QueryResultRecordingsEventDescs() {}
        private readonly List<global::Pb.CmnSys.Stor.EventDesc> _results = new List<global::Pb.CmnSys.Stor.EventDesc>();
        [global::ProtoBuf.ProtoMember(1, Name=@"results", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<global::Pb.CmnSys.Stor.EventDesc> results
        {
            get { return _results; }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) { if (PropertyChanged != null) PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName)); }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Unknown fields land in extensionObject, allocated only once createIfMissing asks for it.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
