/*
 * Holds a repeated list of license-plate watchlist identifiers as a protobuf-net message. The list
 * is created with the object and filled in place. Editing it raises no PropertyChanged, as nothing
 * here calls OnPropertyChanged.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using Pb.CmnSys.Rules;
using System.ComponentModel;

namespace Pb.CmnSys.Rules
{
   
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleParamLprWatchlistList")]
    public class RuleParamLprWatchlistList : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        public RuleParamLprWatchlistList() {}
        
        /// <summary>
        /// No setter and never null. Each identifier becomes one field 1 entry, and a read into an
        /// existing instance appends to what is already there.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.Gid> _watchlist_gids = new global::System.Collections.Generic.List<global::Pb.CmnSys.Gid>();
        [global::ProtoBuf.ProtoMember(1, Name=@"watchlist_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::Pb.CmnSys.Gid> watchlist_gids
        {
            get { return _watchlist_gids; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Reading the event into a local keeps a concurrent unsubscribe from making the call hit a
        /// null delegate.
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
