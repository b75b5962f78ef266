/*
 * Reports that the HTTP connection limit was reached, as a protobuf-net message carrying the limit
 * and the client address. The limit is an optional unsigned integer whose presence is tracked by a
 * nullable backing field. The address is a nested message that is simply null when absent. Setters
 * raise PropertyChanged, and unknown fields are kept for round trips.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace Pb.CmnSys.Events
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventSystemMaxHttpConnectionsReached")]
    public class EventSystemMaxHttpConnectionsReached : global::ProtoBuf.IExtensible , global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means unset, so an explicit limit of 0 is still serialized while an unset one is
        /// not.
        /// </summary>
        private uint? _max_http_connections;
        /// <summary>
        /// Nested message. Null means absent, and it has no separate Specified flag.
        /// </summary>
        private Pb.Net.AddrIp _client_ip = null;

        /// <summary>
        /// TwosComplement on a uint gives a plain varint encoding of the value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"max_http_connections", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint max_http_connections
        {
            get { return _max_http_connections ?? default(uint); }
            set { _max_http_connections = value; OnPropertyChanged("max_http_connections"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool max_http_connectionsSpecified
        {
            get { return _max_http_connections != null; }
            // For example, setting true on an unset field stores 0 and makes it serialized.
            // Setting false on 100 nulls it, and the getter then reads 0. The field is written
            // directly, so no PropertyChanged is raised.
            set { if (value == (_max_http_connections == null)) _max_http_connections = value ? this.max_http_connections : (uint?)null; }
        }
        /// <summary>
        /// protobuf-net writes field 1 only when this is true.
        /// </summary>
        private bool ShouldSerializemax_http_connections() { return max_http_connectionsSpecified; }
        private void Resetmax_http_connections() { max_http_connectionsSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Net.AddrIp client_ip
        {
            get { return _client_ip; }
            // Stores the reference as given and raises PropertyChanged.
            set { _client_ip = value; OnPropertyChanged("client_ip"); }
        }

        #region INotifyPropertyChanged implementation
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
