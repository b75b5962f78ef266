/*
 * Declares a protobuf-net message that pairs two optional nested references with two optional
 * strings. The nested fields have no Specified flag, so a null reference alone marks them absent.
 * The strings also use null for absence and read as empty, with Specified and ShouldSerialize
 * deciding what is written. Each setter raises PropertyChanged, and fields with undeclared numbers
 * are kept through the extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.CmnSys.CrossSite
{

    #region Messages
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ChildInfo")]
    public class ChildInfo : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Fields 1 and 2 are nested messages stored by reference. A null value is left out on
        /// write, and changes made inside the referenced object do not raise this class's
        /// PropertyChanged.
        /// </summary>
        private Gid _clusterGid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"clusterGid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid clusterGid
        {
            get { return _clusterGid; }
            set { _clusterGid = value; OnPropertyChanged("clusterGid"); }
        }

        private Gid _rankGid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"rankGid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid rankGid
        {
            get { return _rankGid; }
            set { _rankGid = value; OnPropertyChanged("rankGid"); }
        }

        private string _clusterName;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"clusterName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string clusterName
        {
            get { return _clusterName ?? ""; }
            set { _clusterName = value; OnPropertyChanged("clusterName"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool clusterNameSpecified
        {
            get { return _clusterName != null; }
            set
            {
                if (value == (_clusterName == null))
                    _clusterName = value ? this.clusterName : (string)null;
            }
        }
        private bool ShouldSerializeclusterName() => clusterNameSpecified;
        private void ResetclusterName() => clusterNameSpecified = false;

        /// <summary>
        /// Held as plain text and serialized whenever non-null; the getter returns an empty string
        /// when absent, and setting sessionTokenSpecified to false clears it.
        /// </summary>
        private string _sessionToken;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "sessionToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sessionToken
        {
            get { return _sessionToken ?? ""; }
            set { _sessionToken = value; OnPropertyChanged("sessionToken"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool sessionTokenSpecified
        {
            get { return _sessionToken != null; }
            set
            {
                // Setting the flag to true on an absent token stores an empty string, which is
                // then serialized as a present, zero-length field.
                if (value == (_sessionToken == null))
                    _sessionToken = value ? this.sessionToken : (string)null;
            }
        }
        private bool ShouldSerializesessionToken() => sessionTokenSpecified;
        private void ResetsessionToken() => sessionTokenSpecified = false;
        #region INotifyPropertyChanged implementation

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is attached; a subclass can override it to observe every
        /// property assignment.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        #endregion
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion

}
