/*
 * Protobuf-net message returning system events as Events.EventPair entries in repeated field 1,
 * together with an optional QueryContinuableState in field 2. The results list is created with the
 * object and filled in place, while continuable_state is a settable reference whose setter raises
 * PropertyChanged. Null in continuable_state is the absent state, and DefaultValue(null) marks it
 * as the default.
 */
using global::System;
using global::System.ComponentModel;
using global::System.Collections;
using System.Collections.Generic;
using global::ProtoBuf;
namespace Pb.CmnSys.QueriesResult
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QueryResultSystemEvents")]
    public class QueryResultSystemEvents : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        public QueryResultSystemEvents() {}
        private readonly List<global::Pb.CmnSys.Events.EventPair> _results = new List<global::Pb.CmnSys.Events.EventPair>();
        [global::ProtoBuf.ProtoMember(1, Name=@"results", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<global::Pb.CmnSys.Events.EventPair> results
        {
            get { return _results; }
        }

        /// <summary>
        /// Only this field has a setter, so it is the only member whose changes reach
        /// PropertyChanged subscribers; list edits do not.
        /// </summary>
        private global::Pb.CmnSys.Queries.QueryContinuableState _continuable_state;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"continuable_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.CmnSys.Queries.QueryContinuableState continuable_state
        {
            get { return _continuable_state; }
            set { _continuable_state = value; OnPropertyChanged("continuable_state"); }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) { if (PropertyChanged != null) PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName)); }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Unknown tags are retained in extensionObject.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
