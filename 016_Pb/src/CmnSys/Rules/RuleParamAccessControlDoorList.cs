/*
 * Holds a repeated list of access-control identifiers as a protobuf-net message. The list is
 * created once and has no setter, so both the deserializer and callers fill that same instance.
 * Changing its contents raises no PropertyChanged, because nothing here calls OnPropertyChanged.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using Pb.CmnSys.Rules;
using System.ComponentModel;

namespace Pb.CmnSys.Rules
{
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleParamAccessControlDoorList")]
    public class RuleParamAccessControlDoorList : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        public RuleParamAccessControlDoorList() {}
        
        /// <summary>
        /// Never null. An empty list writes nothing for field 1, and reading into an existing
        /// object appends to any entries it already holds.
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
        /// Takes a local copy of the handler, so an unsubscribe that races with the null check
        /// cannot throw.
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
