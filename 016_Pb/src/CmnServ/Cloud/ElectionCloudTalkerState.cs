/*
 * Declares a protobuf message whose only field is a repeated list of State records, along with the
 * nested State message holding fields about one server: an id, three reachability and connection
 * flags, two long fields named as times, a nested version and an available-memory count. Each
 * State field keeps a nullable backing store where null means unset, read through a getter that
 * falls back to false, 0 or null. A Specified flag and ShouldSerialize method let protobuf-net
 * write only set fields, and a Reset method returns the field to unset. Value setters raise
 * PropertyChanged on the State they belong to.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.CmnServ.Cloud
{
    [Serializable(), ProtoContract(Name=@"ElectionCloudTalkerState")]
    public class ElectionCloudTalkerState : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Created once and never replaced, so election_criteria_map is never null; it is a plain
        /// list, and nothing here stops two entries from carrying the same server_id.
        /// </summary>
        private readonly List<ElectionCloudTalkerState.State> _election_criteria_map = new List<ElectionCloudTalkerState.State>();

        [ProtoMember(1, Name=@"election_criteria_map", DataFormat = DataFormat.Default)]
        public List<ElectionCloudTalkerState.State> election_criteria_map
        {
            get { return this._election_criteria_map; }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged!= null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region IExtensible
        private IExtension extensionObject;

        /// <summary>
        /// Keeps any wire fields not mapped by ProtoMember so they are written back on
        /// reserialization; the slot is created only when GetExtensionObject is called with
        /// createIfMissing true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion

        [global::System.Serializable, ProtoContract(Name=@"State")]
        public class State : IExtensible, INotifyPropertyChanged
        {
            private byte[] _server_id;
        private bool? _is_wep_reachable;
        private long? _last_lost_cloud_connection_time;
            private Pb.Eagle.Version _server_version;
        private long? _startup_time;
        private bool? _is_connected_to_cloud;
        private bool? _is_acs_reachable;
        private ulong? _available_memory;

        [ProtoMember(1, IsRequired = false, Name=@"server_id", DataFormat = DataFormat.Default)]
        public byte[] server_id
        {
            // An unset server_id reads as null rather than an empty array.
            get { return _server_id ?? default(byte[]); }
            set { _server_id = value; OnPropertyChanged("server_id"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool server_idSpecified
        {
            get { return _server_id != null; }
            // Setting false while an array is stored clears it to null; setting the flag to the
            // state it already reports changes nothing.
            set { if (value == (_server_id == null)) _server_id = value ? this.server_id : default(byte[]); }
        }
        private bool ShouldSerializeserver_id() => server_idSpecified;
        private void Resetserver_id() => server_idSpecified = false;

        [ProtoMember(2, IsRequired = false, Name=@"is_wep_reachable", DataFormat = DataFormat.Default)]
        public bool is_wep_reachable
        {
            get { return _is_wep_reachable ?? default(bool); }
            set { _is_wep_reachable = value; OnPropertyChanged("is_wep_reachable"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool is_wep_reachableSpecified
        {
            get { return _is_wep_reachable != null; }
            // Setting true while unset stores false from the getter, giving an explicit false that
            // ShouldSerializeis_wep_reachable now reports as set.
            set { if (value == (_is_wep_reachable == null)) _is_wep_reachable = value ? this.is_wep_reachable : default(bool?); }
        }
        private bool ShouldSerializeis_wep_reachable() => is_wep_reachableSpecified;
        private void Resetis_wep_reachable() => is_wep_reachableSpecified = false;

        /// <summary>
        /// TwosComplement writes a plain varint of the 64-bit value: 0 takes one byte, 1,000,000
        /// takes three, and any negative value takes ten.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name="last_lost_cloud_connection_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long last_lost_cloud_connection_time
        {
            get { return _last_lost_cloud_connection_time ?? default(long); }
            // Assigning 0 still stores a non-null value, so
            // last_lost_cloud_connection_timeSpecified turns true and a zero is told apart from
            // never set.
            set { _last_lost_cloud_connection_time = value; OnPropertyChanged("last_lost_cloud_connection_time"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool last_lost_cloud_connection_timeSpecified
        {
            get { return _last_lost_cloud_connection_time != null; }
            set { if (value == (_last_lost_cloud_connection_time == null)) _last_lost_cloud_connection_time = value ? this.last_lost_cloud_connection_time : default(long?); }
        }
        private bool ShouldSerializelast_lost_cloud_connection_time() => last_lost_cloud_connection_timeSpecified;
        private void Resetlast_lost_cloud_connection_time() => last_lost_cloud_connection_timeSpecified = false;

        /// <summary>
        /// A nested message with no Specified flag or ShouldSerialize method; null means absent,
        /// and the reference is kept as assigned, so later changes to the Version object raise
        /// nothing here.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name=@"server_version", DataFormat = DataFormat.Default)]
            [DefaultValue(null)]
        public Pb.Eagle.Version server_version
        {
            get { return _server_version; }
            set { _server_version = value; OnPropertyChanged("server_version"); }
        }

        /// <summary>
        /// Encoded like last_lost_cloud_connection_time: a plain varint, ten bytes for any negative
        /// value.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name="startup_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long startup_time
        {
            get { return _startup_time ?? default(long); }
            set { _startup_time = value; OnPropertyChanged("startup_time"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool startup_timeSpecified
        {
            get { return _startup_time != null; }
            set { if (value == (_startup_time == null)) _startup_time = value ? this.startup_time : default(long?); }
        }
        private bool ShouldSerializestartup_time() => startup_timeSpecified;
        private void Resetstartup_time() => startup_timeSpecified = false;

        [ProtoMember(6, IsRequired = false, Name=@"is_connected_to_cloud", DataFormat = DataFormat.Default)]
        public bool is_connected_to_cloud
        {
            get { return _is_connected_to_cloud ?? default(bool); }
            set { _is_connected_to_cloud = value; OnPropertyChanged("is_connected_to_cloud"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool is_connected_to_cloudSpecified
        {
            get { return _is_connected_to_cloud != null; }
            // Same Specified pattern as the other flags: true while unset stores false, false
            // clears the field to null.
            set { if (value == (_is_connected_to_cloud == null)) _is_connected_to_cloud = value ? this.is_connected_to_cloud : default(bool?); }
        }
        private bool ShouldSerializeis_connected_to_cloud() => is_connected_to_cloudSpecified;
        private void Resetis_connected_to_cloud() => is_connected_to_cloudSpecified = false;

        [ProtoMember(7, IsRequired = false, Name=@"is_acs_reachable", DataFormat = DataFormat.Default)]
        public bool is_acs_reachable
        {
            get { return _is_acs_reachable ?? default(bool); }
            set { _is_acs_reachable = value; OnPropertyChanged("is_acs_reachable"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool is_acs_reachableSpecified
        {
            get { return _is_acs_reachable != null; }
            set { if (value == (_is_acs_reachable == null)) _is_acs_reachable = value ? this.is_acs_reachable : default(bool?); }
        }
        private bool ShouldSerializeis_acs_reachable() => is_acs_reachableSpecified;
        private void Resetis_acs_reachable() => is_acs_reachableSpecified = false;

        /// <summary>
        /// TwosComplement on an unsigned field is a plain varint: 300 is written as the two bytes
        /// 0xAC 0x02, and values at or above 2^63 take ten bytes.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name="available_memory", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong available_memory
        {
            get { return _available_memory ?? default(ulong); }
            // PropertyChanged is raised on each assignment, even if the value is unchanged.
            set { _available_memory = value; OnPropertyChanged("available_memory"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool available_memorySpecified
        {
            get { return _available_memory != null; }
            set { if (value == (_available_memory == null)) _available_memory = value ? this.available_memory : default(ulong?); }
        }
        private bool ShouldSerializeavailable_memory() => available_memorySpecified;
        private void Resetavailable_memory() => available_memorySpecified = false;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged only when a handler is attached; with no subscribers, setters
        /// just store the value.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged!= null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region IExtensible
        private IExtension extensionObject;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
        }
    }
}
