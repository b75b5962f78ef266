/*
 * Holds an identifier as a protobuf-net message with up to four optional byte arrays (tags 1 to 4)
 * and an optional GidType (tag 7). Each field lives in a nullable backing field, where null means
 * unset. The public property hides that null behind a fallback value. The matching Specified,
 * ShouldSerialize and Reset members report and clear the set state, so protobuf-net writes only
 * fields that were assigned. Value setters raise PropertyChanged. Fields read from the wire under
 * tags the class does not declare, such as 5 or 6, go to the extension object.
 */
namespace Pb.CmnSys
{
    using global::System;
    using global::System.ComponentModel;
    using global::System.Runtime.Serialization;
    using global::System.Xml.Serialization;
    using global::ProtoBuf;
    using global::System.Collections.Generic;

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"Gid")]
    public class Gid : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means the field was never set or was cleared. An empty array counts as set and is
        /// written as a zero-length field.
        /// </summary>
        private byte[] _id = default(byte[]);
        private byte[] _data_store_id = default(byte[]);
        private byte[] _server_id = default(byte[]);
        private byte[] _cluster_id = default(byte[]);
        /// <summary>
        /// Nullable, so an explicit GID_TYPE_UNKNOWN can be told apart from an absent type.
        /// </summary>
        private GidType? _type = default(GidType?);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] id
        {
            // For a byte array the fallback is still null, so callers reading id must handle null
            // when the field is unset.
            get { return _id ?? default(byte[]); }
            // Assigning null here unsets the field just as idSpecified = false does, but unlike
            // that setter it still raises PropertyChanged.
            set { _id = value; this.OnPropertyChanged("id"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool idSpecified
        {
            get { return _id != null; }
            set
            {
                // Acts only when the requested state differs from the current one, so repeated
                // calls change nothing. Setting false on a set array clears it to null, and no
                // PropertyChanged is raised.
                if (value == (_id == null))
                    this._id = value ? this.id : (byte[])null;
            }
        }

        /// <summary>
        /// protobuf-net finds this method by its name and skips tag 1 when it returns false.
        /// </summary>
        private bool ShouldSerializeid()
        {
            return idSpecified;
        }

        /// <summary>
        /// Reset-by-name hook used by reflection-based tooling; it unsets the field rather than
        /// storing an empty array.
        /// </summary>
        private void Resetid()
        {
            idSpecified = false;
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"data_store_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] data_store_id
        {
            get { return _data_store_id ?? default(byte[]); }
            set { _data_store_id = value; this.OnPropertyChanged("data_store_id"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool data_store_idSpecified
        {
            // Same set/unset rule as idSpecified, applied to tag 2.
            get { return _data_store_id != null; }
            set
            {
                if (value == (_data_store_id == null))
                    this._data_store_id = value ? this.data_store_id : (byte[])null;
            }
        }

        private bool ShouldSerializedata_store_id()
        {
            return data_store_idSpecified;
        }

        private void Resetdata_store_id()
        {
            data_store_idSpecified = false;
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"server_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] server_id
        {
            get { return _server_id ?? default(byte[]); }
            set { _server_id = value; this.OnPropertyChanged("server_id"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool server_idSpecified
        {
            // Same set/unset rule as idSpecified, applied to tag 3.
            get { return _server_id != null; }
            set
            {
                if (value == (_server_id == null))
                    this._server_id = value ? this.server_id : (byte[])null;
            }
        }

        private bool ShouldSerializeserver_id()
        {
            return server_idSpecified;
        }

        private void Resetserver_id()
        {
            server_idSpecified = false;
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"cluster_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] cluster_id
        {
            get { return _cluster_id ?? default(byte[]); }
            set { _cluster_id = value; this.OnPropertyChanged("cluster_id"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool cluster_idSpecified
        {
            // Same set/unset rule as idSpecified, applied to tag 4.
            get { return _cluster_id != null; }
            set
            {
                if (value == (_cluster_id == null))
                    this._cluster_id = value ? this.cluster_id : (byte[])null;
            }
        }

        private bool ShouldSerializecluster_id()
        {
            return cluster_idSpecified;
        }

        private void Resetcluster_id()
        {
            cluster_idSpecified = false;
        }

        /// <summary>
        /// Written as a varint of the enum's numeric value under tag 7.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GidType type
        {
            // An unset type reads as GID_TYPE_UNKNOWN, so check typeSpecified to tell an absent
            // type from an explicit GID_TYPE_UNKNOWN.
            get { return _type ?? GidType.GID_TYPE_UNKNOWN; }
            set { _type = value; this.OnPropertyChanged("type"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool typeSpecified
        {
            get { return _type != null; }
            set
            {
                // Setting true on an unset type stores GID_TYPE_UNKNOWN explicitly, and it is then
                // written. Setting false clears it.
                if (value == (_type == null))
                    this._type = value ? this.type : (GidType?)null;
            }
        }

        private bool ShouldSerializetype()
        {
            return typeSpecified;
        }

        private void Resettype()
        {
            typeSpecified = false;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised only by the value setters; the Specified setters and Reset methods change state
        /// without an event. With no subscribers the null-conditional call does nothing.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        /// <summary>
        /// Created by protobuf-net only when asked with createIfMissing. It holds extension data,
        /// including fields read under tags this class does not map.
        /// </summary>
        private IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
