/*
 * Represents a protobuf message holding a repeated list of ElectionInfo entries, each pairing a
 * change_id with an elected server id, an is_local flag and a nested
 * ElectionCloudTalkerState.State snapshot. Scalar and byte fields use nullable backing stores
 * where null means unset, with Specified flags and ShouldSerialize methods so protobuf-net writes
 * only set fields. The nested State is simply null when absent. Setters raise PropertyChanged only
 * on the object they belong to, so a change inside an ElectionInfo does not notify the outer
 * history.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.CmnServ.Cloud
{
    [global::System.Serializable, ProtoContract(Name=@"ElectionCloudTalkerHistory")]
    public class ElectionCloudTalkerHistory : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Readonly and never null; deserialization appends one ElectionInfo per occurrence of
        /// field 1, and edits to the list raise no PropertyChanged.
        /// </summary>
        private readonly List<ElectionCloudTalkerHistory.ElectionInfo> _history = new List<ElectionCloudTalkerHistory.ElectionInfo>();

        [ProtoMember(1, Name=@"history", DataFormat = DataFormat.Default)]
        public List<ElectionCloudTalkerHistory.ElectionInfo> history
        {
            get { return this._history; }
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

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion

        [global::System.Serializable, ProtoContract(Name=@"ElectionInfo")]
        public class ElectionInfo : IExtensible, INotifyPropertyChanged
        {
            private uint? _change_id;
            private byte[] _elected_server_id;
        private bool? _is_local;
            private ElectionCloudTalkerState.State _local_election_data;

        /// <summary>
        /// FixedSize writes change_id as a fixed 32-bit value, so every set value takes four bytes:
        /// 1 takes four bytes here where a varint needs one, while values of 2^28 and above are
        /// smaller than their five-byte varint.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"change_id", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(uint))]
        public uint change_id
        {
            get { return _change_id ?? default(uint); }
            set { _change_id = value; OnPropertyChanged("change_id"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool change_idSpecified
        {
            get { return _change_id != null; }
            set { if (value == (_change_id == null)) _change_id = value ? this.change_id : default(uint?); }
        }
        private bool ShouldSerializechange_id() => change_idSpecified;
        private void Resetchange_id() => change_idSpecified = false;

        [ProtoMember(2, IsRequired = false, Name="elected_server_id", DataFormat = DataFormat.Default)]
        public byte[] elected_server_id
        {
            // Falls back to null, not an empty array, so readers must check
            // elected_server_idSpecified or test for null.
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

        [ProtoMember(3, IsRequired = false, Name=@"is_local", DataFormat = DataFormat.Default)]
        public bool is_local
        {
            get { return _is_local ?? default(bool); }
            set { _is_local = value; OnPropertyChanged("is_local"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool is_localSpecified
        {
            get { return _is_local != null; }
            // Setting true while unset stores false from the getter, so is_local becomes an
            // explicit false; setting false clears it to null.
            set { if (value == (_is_local == null)) _is_local = value ? this.is_local : default(bool?); }
        }
        private bool ShouldSerializeis_local() => is_localSpecified;
        private void Resetis_local() => is_localSpecified = false;

        /// <summary>
        /// With no Name given, protobuf-net uses the property name local_election_data for field 4;
        /// there is no Specified flag, so a null reference is what leaves the field out.
        /// </summary>
        [ProtoMember(4)]
            [DefaultValue(null)]
        public ElectionCloudTalkerState.State local_election_data
        {
            get { return _local_election_data; }
            set { _local_election_data = value; OnPropertyChanged("local_election_data"); }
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

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
        }
    }
}
