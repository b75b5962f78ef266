/*
 * Represents a node record with a byte-array id, a HeartbeatState, a list of AppState entries and
 * an optional nested ClusterView, as ProtoBuf fields 1 to 4. nodeId tracks presence through its
 * null backing field and Specified flag. heartbeatState and clusterView are written only when
 * non-null, and appStates is a repeated field backed by a list that always exists. ClusterView
 * keeps its own member and dataVersion references with its own PropertyChanged event and extension
 * store, so changes inside it are not reported on the enclosing Node.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.CmnServ.Gossip
{
    [global::ProtoBuf.ProtoContract(Name = @"Node")]
    [global::System.Serializable]
    public class Node : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private byte[] _nodeId;
        private HeartbeatState _heartbeatState;
        /// <summary>
        /// This list is readonly and created up front, so appStates is never null. ProtoBuf adds
        /// decoded entries to this list instead of replacing it, and an empty list writes no field
        /// 3 entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AppState> _appStates = new global::System.Collections.Generic.List<AppState>();

        private ClusterView _clusterView;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nodeId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] nodeId
        {
            get => _nodeId ?? (byte[])null;
            set { _nodeId = value; OnPropertyChanged("nodeId"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nodeIdSpecified
        {
            get => _nodeId != null;
            // Setting nodeIdSpecified = true while unset stores null and leaves it unset. Only
            // assigning an array makes it present.
            set { if (value == (_nodeId == null)) _nodeId = value ? this.nodeId : (byte[])null; }
        }
        private bool ShouldSerializenodeId() => nodeIdSpecified;
        private void ResetnodeId() => nodeIdSpecified = false;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"heartbeatState", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public HeartbeatState heartbeatState
        {
            // Replacing heartbeatState raises PropertyChanged, but edits made through the existing
            // object do not.
            get => _heartbeatState;
            set { _heartbeatState = value; OnPropertyChanged("heartbeatState"); }
        }

        /// <summary>
        /// There is no setter and no Specified flag: callers change entries through the list
        /// itself, and those Add or Remove calls raise no PropertyChanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"appStates", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AppState> appStates
        {
            get => _appStates;
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"clusterView", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ClusterView clusterView
        {
            get => _clusterView;
            set { _clusterView = value; OnPropertyChanged("clusterView"); }
        }

        /// <summary>
        /// This is the nested message for field 4. Its member and dataVersion are plain references,
        /// each written only when non-null.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"ClusterView")]
        [global::System.Serializable]
        public class ClusterView : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
        {
            private Member _member;
            private CmnSys.VersionGv _dataVersion;

            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"member", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public Member member
            {
                get => _member;
                set { _member = value; OnPropertyChanged("member"); }
            }

            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"dataVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public CmnSys.VersionGv dataVersion
            {
                get => _dataVersion;
                set { _dataVersion = value; OnPropertyChanged("dataVersion"); }
            }

            /// <summary>
            /// This store is separate from the outer Node's extension store, so unknown fields
            /// inside field 4 stay with this ClusterView object.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;

            #region INotifyPropertyChanged implementation

            public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

            /// <summary> handles notificaton of property change
            /// </summary>
            /// <param name="propertyName">name of the property that has changed
            /// </param>
            protected virtual void OnPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }

            #endregion

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        private global::ProtoBuf.IExtension extensionObject;

        #region INotifyPropertyChanged implementation

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary> handles notificaton of property change
        /// </summary>
        /// <param name="propertyName">name of the property that has changed
        /// </param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        #endregion

        /// <summary>
        /// Lazily creates the store for unknown fields of the Node message itself.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
