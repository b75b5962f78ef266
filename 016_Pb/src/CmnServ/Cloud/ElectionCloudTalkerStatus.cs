/*
 * Groups the elected server's id, an is_local flag, a local State record and a shared
 * ElectionCloudTalkerState list into one protobuf message. The id and flag use nullable backing
 * stores with Specified flags and ShouldSerialize methods, so protobuf-net writes them only when
 * set. The two nested messages are left out whenever their references are null. Setters raise
 * PropertyChanged with the property's name.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.CmnServ.Cloud
{
    [global::System.Serializable, ProtoContract(Name=@"ElectionCloudTalkerStatus")]
    public class ElectionCloudTalkerStatus : IExtensible, INotifyPropertyChanged
    {
            private byte[] _elected_server_id;
        private bool? _is_local;
            private ElectionCloudTalkerState.State _local_election_data;
            private ElectionCloudTalkerState _shared_election_data;

        [ProtoMember(1, IsRequired = false, Name=@"elected_server_id", DataFormat = DataFormat.Default)]
        public byte[] elected_server_id
        {
            // Unset reads as null, not an empty array.
            get { return _elected_server_id ?? default(byte[]); }
            set { _elected_server_id = value; OnPropertyChanged("elected_server_id"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool elected_server_idSpecified
        {
            get { return _elected_server_id != null; }
            set { if (value == (_elected_server_id == null)) _elected_server_id = value ? this.elected_server_id : default(byte[]); }
        }
        private bool ShouldSerializeelected_server_id() => elected_server_idSpecified;
        private void Resetelected_server_id() => elected_server_idSpecified = false;

        [ProtoMember(2, IsRequired = false, Name=@"is_local", DataFormat = DataFormat.Default)]
        public bool is_local
        {
            get { return _is_local ?? default(bool); }
            set { _is_local = value; OnPropertyChanged("is_local"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool is_localSpecified
        {
            get { return _is_local != null; }
            // Setting true while unset stores false and marks is_local set; setting false clears
            // it to null.
            set { if (value == (_is_local == null)) _is_local = value ? this.is_local : default(bool?); }
        }
        private bool ShouldSerializeis_local() => is_localSpecified;
        private void Resetis_local() => is_localSpecified = false;

        [ProtoMember(3, IsRequired = false, Name=@"local_election_data", DataFormat = DataFormat.Default)]
            [DefaultValue(null)]
        public ElectionCloudTalkerState.State local_election_data
        {
            get { return _local_election_data; }
            set { _local_election_data = value; OnPropertyChanged("local_election_data"); }
        }

        /// <summary>
        /// Holds a reference, not a copy, so entries added to the shared list after assignment
        /// appear here and raise no PropertyChanged on this object.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name=@"shared_election_data", DataFormat = DataFormat.Default)]
            [DefaultValue(null)]
        public ElectionCloudTalkerState shared_election_data
        {
            get { return _shared_election_data; }
            set { _shared_election_data = value; OnPropertyChanged("shared_election_data"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Checks for subscribers before invoking, so with no handler attached an assignment only
        /// stores the value.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged!= null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region IExtensible
        /// <summary>
        /// Retains unmapped wire fields across a round trip; created only when requested.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
