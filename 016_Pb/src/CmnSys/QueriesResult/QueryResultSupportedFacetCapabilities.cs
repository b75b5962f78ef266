/*
 * Protobuf-net message listing FacetTag values from the Media namespace as the repeated field
 * support_tags at tag 1. The list is built with the object and exposed getter-only, so it is never
 * null and an empty message yields zero tags; no member raises PropertyChanged, since there is no
 * setter.
 */
using global::System;
using global::System.ComponentModel;
using global::System.Collections;
using System.Collections.Generic;
using global::ProtoBuf;
namespace Pb.CmnSys.QueriesResult
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QueryResultSupportedFacetCapabilities")]
    public class QueryResultSupportedFacetCapabilities : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        public QueryResultSupportedFacetCapabilities() {}
        private readonly List<global::Pb.Media.FacetTag> _support_tags = new List<global::Pb.Media.FacetTag>();
        [global::ProtoBuf.ProtoMember(1, Name=@"support_tags", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<global::Pb.Media.FacetTag> support_tags
        {
            get { return _support_tags; }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) { if (PropertyChanged != null) PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName)); }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The extension holder keeps fields with tags other than 1 and is created lazily when
        /// createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
