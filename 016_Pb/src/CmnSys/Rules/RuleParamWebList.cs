/*
 * Holds a repeated list of web identifiers as a protobuf-net message. The list is created once and
 * filled in place by callers or the deserializer. Its changes are not reported through
 * PropertyChanged, since nothing here calls OnPropertyChanged.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using Pb.CmnSys.Rules;
using System.ComponentModel;

namespace Pb.CmnSys.Rules
{
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleParamWebList")]
    public class RuleParamWebList : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        public RuleParamWebList() {}
        
        /// <summary>
        /// Exposed without a setter and never null. An empty list writes nothing, and reading into
        /// a used instance appends to what is there.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.Gid> _web_gids = new global::System.Collections.Generic.List<global::Pb.CmnSys.Gid>();
        [global::ProtoBuf.ProtoMember(1, Name=@"web_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::Pb.CmnSys.Gid> web_gids
        {
            get { return _web_gids; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The handler is read into a local, so it cannot become null between the check and the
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
