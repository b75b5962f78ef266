/*
 * Protobuf-net envelope carrying Rules.Rule messages as repeated field 1. An empty message decodes
 * to an empty, non-null list, so callers can iterate results without a null check.
 */
using global::System;
using global::System.ComponentModel;
using global::System.Collections;
using System.Collections.Generic;
using global::ProtoBuf;
namespace Pb.CmnSys.QueriesResult
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QueryResultRules")]
    public class QueryResultRules : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        public QueryResultRules() {}
        /// <summary>
        /// Readonly, so the list reference is fixed; contents change through Add or Clear, and such
        /// changes notify no PropertyChanged subscribers.
        /// </summary>
        private readonly List<global::Pb.CmnSys.Rules.Rule> _results = new List<global::Pb.CmnSys.Rules.Rule>();
        [global::ProtoBuf.ProtoMember(1, Name=@"results", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<global::Pb.CmnSys.Rules.Rule> results
        {
            get { return _results; }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) { if (PropertyChanged != null) PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName)); }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Undeclared fields are held in extensionObject so a decode followed by an encode keeps
        /// them.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
