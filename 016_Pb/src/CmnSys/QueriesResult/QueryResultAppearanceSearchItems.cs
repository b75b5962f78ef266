/*
 * Protobuf-net wrapper holding a repeated field 1 of QueryResultAppearanceSearchItem, one entry
 * per appearance search result. The list is created with the object and exposed read-only, so it
 * is never null and callers fill it with Add; those edits raise no PropertyChanged, since only
 * property setters would raise it.
 */
using global::System;
using global::System.ComponentModel;
using global::System.Collections;
using System.Collections.Generic;
using global::ProtoBuf;
namespace Pb.CmnSys.QueriesResult
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QueryResultAppearanceSearchItems")]
    public class QueryResultAppearanceSearchItems : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        public QueryResultAppearanceSearchItems() {}
        private readonly List<QueryResultAppearanceSearchItem> _results = new List<QueryResultAppearanceSearchItem>();
        [global::ProtoBuf.ProtoMember(1, Name=@"results", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<QueryResultAppearanceSearchItem> results
        {
            get { return _results; }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) { if (PropertyChanged != null) PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName)); }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Unknown fields are kept in extensionObject, created lazily on request.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
