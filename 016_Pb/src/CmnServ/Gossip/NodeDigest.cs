/*
 * Pairs a byte-array nodeId as field 1 with a CmnSys.VersionGv version as field 2, the same field
 * numbers that Node uses for nodeId and AppState uses for version. nodeId presence follows its
 * null backing field and nodeIdSpecified flag. version is written only when non-null.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.CmnServ.Gossip
{
    [global::ProtoBuf.ProtoContract(Name = @"NodeDigest")]
    [global::System.Serializable]
    public class NodeDigest : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private byte[] _nodeId;
        private CmnSys.VersionGv _version;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nodeId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] nodeId
        {
            // Returns the stored array or null, with no empty-array fallback, so check
            // nodeIdSpecified or null before reading its length.
            get => _nodeId ?? (byte[])null;
            set { _nodeId = value; OnPropertyChanged("nodeId"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nodeIdSpecified
        {
            get => _nodeId != null;
            // Only real transitions change state. True on an unset id stores null again, so assign
            // an array to make field 1 present.
            set { if (value == (_nodeId == null)) _nodeId = value ? this.nodeId : (byte[])null; }
        }
        private bool ShouldSerializenodeId() => nodeIdSpecified;
        private void ResetnodeId() => nodeIdSpecified = false;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CmnSys.VersionGv version
        {
            get => _version;
            // Assigning null drops field 2 from the next write. The object is stored by reference,
            // without copying.
            set { _version = value; OnPropertyChanged("version"); }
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

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
