/*
 * Carries a repeated list of access-control identifiers as a protobuf-net message. The list
 * instance is fixed at construction and exposed read-only, so deserialization and callers add
 * entries in place. Edits to the list go unreported, because OnPropertyChanged is never called.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using Pb.CmnSys.Rules;
using System.ComponentModel;

namespace Pb.CmnSys.Rules
{
   
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleParamAccessControlInputList")]
    public class RuleParamAccessControlInputList : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        public RuleParamAccessControlInputList() {}
        
        /// <summary>
        /// Always present, possibly empty. Each identifier is written as its own field 1 entry, and
        /// a read into an existing object adds to the current entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.Gid> _access_control_gids = new global::System.Collections.Generic.List<global::Pb.CmnSys.Gid>();
        [global::ProtoBuf.ProtoMember(1, Name=@"access_control_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::Pb.CmnSys.Gid> access_control_gids
        {
            get { return _access_control_gids; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The local copy guards against the handler being removed between the check and the call.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
