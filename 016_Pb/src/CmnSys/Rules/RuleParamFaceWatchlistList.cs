/*
 * Describes which face watchlists a rule covers, as a protobuf-net message: a repeated list of
 * watchlist identifiers plus an optional all_watch_lists flag. The flag lives in a nullable field,
 * so "not sent" stays distinct from an explicit false. The Specified property and the
 * ShouldSerialize/Reset pair expose that null state to serializers.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using Pb.CmnSys.Rules;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys.Rules
{
   
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleParamFaceWatchlistList")]
    public class RuleParamFaceWatchlistList : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        public RuleParamFaceWatchlistList() {}
        
        private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.Gid> _watchlist_gids = new global::System.Collections.Generic.List<global::Pb.CmnSys.Gid>();
        [global::ProtoBuf.ProtoMember(1, Name=@"watchlist_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::Pb.CmnSys.Gid> watchlist_gids
        {
            get { return _watchlist_gids; }
        }

        /// <summary>
        /// Null means field 2 is absent. The getter then reports false, so check
        /// all_watch_listsSpecified to tell "unset" from an explicit false.
        /// </summary>
        private bool? _all_watch_lists = default(bool?);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"all_watch_lists", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool all_watch_lists
        {
            get { return _all_watch_lists ?? false; }
            set { _all_watch_lists = value; OnPropertyChanged("all_watch_lists"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool all_watch_listsSpecified
        {
            get { return _all_watch_lists != null; }
            // Setting true on an unset flag stores the getter's current value, false, so the flag
            // will be written. Setting false clears it back to null. Any call that matches the
            // current state changes nothing, and no path here raises PropertyChanged.
            set { if (value == (_all_watch_lists == null)) _all_watch_lists = value ? all_watch_lists : (bool?)null; }
        }
        /// <summary>
        /// Found by name through reflection. It returns false while the flag is unset, so nothing
        /// is written for field 2.
        /// </summary>
        private bool ShouldSerializeall_watch_lists() { return all_watch_listsSpecified; }
        private void Resetall_watch_lists() { all_watch_listsSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public event PropertyChangedEventHandler PropertyChanged;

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
