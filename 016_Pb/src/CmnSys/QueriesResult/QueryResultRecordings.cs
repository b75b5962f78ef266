/*
 * Protobuf-net envelope returning RecordingDesc entries from the Stor namespace as repeated field
 * 1. The list field is readonly, so its reference never changes; decoding and callers both add to
 * it, and none of those additions raise PropertyChanged.
 */
using global::System;
using global::System.ComponentModel;
using global::System.Collections;
using System.Collections.Generic;
using global::ProtoBuf;
namespace Pb.CmnSys.QueriesResult
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QueryResultRecordings")]
    public class QueryResultRecordings : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        public QueryResultRecordings() {}
        private readonly List<global::Pb.CmnSys.Stor.RecordingDesc> _results = new List<global::Pb.CmnSys.Stor.RecordingDesc>();
        [global::ProtoBuf.ProtoMember(1, Name=@"results", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<global::Pb.CmnSys.Stor.RecordingDesc> results
        {
            get { return _results; }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) { if (PropertyChanged != null) PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName)); }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Keeps unrecognized tags through GetExtensionObject, creating the holder lazily on the
        /// first request that passes createIfMissing as true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
