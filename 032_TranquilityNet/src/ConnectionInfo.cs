/*
 * Pairs a service endpoint with the authenticator used for it, and reads the current AuthResult
 * live from that authenticator. Identity is the endpoint plus a GUID made for each instance, so
 * only copies made by the copy constructor compare equal.
 */
using System;

namespace Tranquility.Net
{
    public class ConnectionInfo : IEquatable<ConnectionInfo>
    {
        private Guid ID { get; }
        public IAuthenticator Authenticator { get; }
        public AuthResult AuthResult => Authenticator.AuthResult;
        public Uri Endpoint { get; }
        
        /// <summary>
        /// new Uri throws if the string is not a well-formed absolute URI.
        /// </summary>
        public ConnectionInfo(string endpoint, IAuthenticator authenticator) : this(new Uri(endpoint), authenticator)
        {
        }

        public ConnectionInfo(Uri endpoint, IAuthenticator authenticator)
        {
            Endpoint = endpoint;
            Authenticator = authenticator;
            ID = Guid.NewGuid();
        }

        /// <summary>
        /// Chains to the Uri constructor, which assigns a fresh GUID, then overwrites it with the
        /// source's GUID so the copy equals the original.
        /// </summary>
        public ConnectionInfo(ConnectionInfo connectionInfo) : this(connectionInfo.Endpoint, connectionInfo.Authenticator)
        {
            ID = connectionInfo.ID;
        }

        public bool Equals(ConnectionInfo other)
        {
            // The authenticator is not compared.
            return other != null && Endpoint == other.Endpoint && ID == other.ID;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ConnectionInfo);
        }

        public override int GetHashCode()
        {
            return (Endpoint, ID).GetHashCode();
        }

        public override string ToString()
        {
            return $@"Endpoint={Endpoint} ID={ID} Authenticator={Authenticator}";
        }
    }
}
