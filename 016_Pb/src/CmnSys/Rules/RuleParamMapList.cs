/*
 * Wraps a repeated list of map identifiers as a protobuf-net message. The list is fixed at
 * construction and filled in place by callers or the deserializer. Changes to it are not reported
 * through PropertyChanged, because OnPropertyChanged is never called here.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using Pb.CmnSys.Rules;
using System.ComponentModel;

namespace Pb.CmnSys.Rules
{
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleParamMapList")]
    public class RuleParamMapList : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        public RuleParamMapList() {}
        
        /// <summary>
        /// Always a list, never null. An empty one writes nothing, and deserializing into a used
        /// instance adds to its entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.Gid> _map_gids = new global::System.Collections.Generic.List<global::Pb.CmnSys.Gid>();
        [global::ProtoBuf.ProtoMember(1, Name=@"map_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::Pb.CmnSys.Gid> map_gids
        {
            get { return _map_gids; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The local copy guards against the delegate becoming null between the check and the
        /// invocation.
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
