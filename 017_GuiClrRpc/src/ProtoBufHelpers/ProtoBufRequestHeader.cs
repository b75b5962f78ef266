/*
 * Defines the protobuf envelope headers for these RPCs, plus the application error a response may
 * carry. The request header takes a domain, service and method name, a sequence number, and
 * client, server, cluster and session identifiers, turning each GID into raw bytes. The response
 * header holds a sequence number, flags, source identity and an optional application error.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ProtoBuf;

using EagleCs;

namespace GuiClr.Rpc.ProtoBufHelpers
{
    // Request header contains route info (ie. domain, service, requesting host info)
    [ProtoContract]
    public class ProtoBufRequestHeader
    {
        /// <summary>
        /// Leaves strings null, numbers zero and byte fields as empty arrays.
        /// </summary>
        public ProtoBufRequestHeader()
        {
        }

        /// <summary>
        /// Version, MinVersion, SourceGroup and DestinationSession are not set here, so they keep
        /// zero or an empty array.
        /// </summary>
        public ProtoBufRequestHeader(string domainName, string serviceName, string methodName, uint sequenceNum, App.ClientApplicationGid clientGid, App.ClusterGid clusterGid, App.ServerGid targetServerGid, byte[] sessionToken)
        {
            this.Domain = domainName;
            this.Service = serviceName;
            this.Method = methodName;
            this.SequenceNum = sequenceNum;
            // The client GID string must be GUID text, or Guid.Parse throws FormatException.
            // ToByteArray yields 16 bytes in Guid's own layout, where the first three groups are
            // little-endian.
            this.Source = Guid.Parse(clientGid.GidAsString).ToByteArray();
            // The token array is stored as given. A null token makes SourceSession null, and
            // Equals then throws ArgumentNullException from SequenceEqual.
            this.SourceSession = sessionToken;
            // Server and cluster GIDs go through Uuid from EagleCs instead of System.Guid, so
            // their bytes follow that type's layout.
            this.Destination = Uuid.Parse(targetServerGid.UuidString()).ToByteArray();
            this.DestinationGroup = Uuid.Parse(clusterGid.UuidString()).ToByteArray();
        }

        [ProtoMember(1)]
        public string Domain { get; set; }

        [ProtoMember(2)]
        public string Service { get; set; }

        [ProtoMember(3)]
        public uint Version { get; set; }

        [ProtoMember(4)]
        public uint MinVersion { get; set; }

        [ProtoMember(5)]
        public string Method { get; set; }

        [ProtoMember(6)]
        public uint SequenceNum { get; set; }

        /// <summary>
        /// Byte fields start as empty arrays, so an unset field can still be compared in Equals.
        /// </summary>
        [ProtoMember(7)]
        public byte[] Source { get; set; } = new List<Byte>().ToArray();

        [ProtoMember(8)]
        public byte[] SourceGroup { get; set; } = new List<Byte>().ToArray();

        [ProtoMember(9)]
        public byte[] SourceSession { get; set; } = new List<Byte>().ToArray();

        [ProtoMember(10)]
        public byte[] Destination { get; set; } = new List<Byte>().ToArray();

        [ProtoMember(11)]
        public byte[] DestinationGroup { get; set; } = new List<Byte>().ToArray();

        [ProtoMember(12)]
        public byte[] DestinationSession { get; set; } = new List<Byte>().ToArray();

        public override bool Equals(Object obj)
        {
            if (obj == null || !GetType().Equals(obj.GetType()))
            {
                return false;
            }

            var header = (ProtoBufRequestHeader)obj;

                    // Every field takes part. Byte fields are compared by content, so equal bytes
                    // held in different arrays still match.
                    return this.Domain == header.Domain &&
                           this.Service == header.Service &&
                           this.Version == header.Version &&
                           this.MinVersion == header.MinVersion &&
                           this.Method == header.Method &&
                           this.SequenceNum == header.SequenceNum &&
                           Enumerable.SequenceEqual(this.Source, header.Source) &&
                           Enumerable.SequenceEqual(this.SourceGroup, header.SourceGroup) &&
                           Enumerable.SequenceEqual(this.SourceSession, header.SourceSession) &&
                           Enumerable.SequenceEqual(this.Destination, header.Destination) &&
                           Enumerable.SequenceEqual(this.DestinationGroup, header.DestinationGroup) &&
                           Enumerable.SequenceEqual(this.DestinationSession, header.DestinationSession);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    // Response header contains fields copied from request header (ie. sequence number)
    [ProtoContract]
    public class ProtoBufResponseHeader
    {
        /// <summary>
        /// Unlike the request header, no byte field is preset here, so unset fields stay null.
        /// </summary>
        public ProtoBufResponseHeader() { }

        [ProtoMember(1)]
        public UInt32 SequenceNumber
        {
            get;
            set;
        }

        [ProtoMember(2)]
        public Byte[] Flags
        {
            get;
            set;
        }

        /// <summary>
        /// Stays null unless a value is assigned or read in.
        /// </summary>
        [ProtoMember(3)]
        public ProtoBufApplicationError ApplicationError
        {
            get;
            set;
        }

        [ProtoMember(4)]
        public byte[] Source
        {
            get;
            set;
        }

        [ProtoMember(5)]
        public byte[] SourceGroup
        {
            get;
            set;
        }

        [ProtoMember(6)]
        public byte[] SourceSession
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Holds a numeric error code and reason text for an application-level failure reported in a
    /// response header.
    /// </summary>
    [ProtoContract]
    public class ProtoBufApplicationError
    {
        public ProtoBufApplicationError() { }

        [ProtoMember(1)]
        public int ErrorCode { get; set; }

        [ProtoMember(2)]
        public string ErrorReason { get; set; }
    }
}
