using System;
using System.Net;

namespace EagleClr
{
	/// <summary>
	/// A server's or device's application endpoint, read from its address text ("https://host:port"
	/// or "host:port"). The scheme tells whether it is secure and whether it carries control
	/// traffic (an API connection rather than a media stream); text that is no address gives an
	/// endpoint that is not valid.
	/// </summary>
	public class AppEndpoint : IAppEndpoint, IDisposable
	{
		private readonly Uri m_uri;

		public AppEndpoint()
		{
		}

		public AppEndpoint(string address)
		{
			if (string.IsNullOrWhiteSpace(address))
			{
				return;
			}
			address = address.Trim();
			if (!address.Contains("://"))
			{
				address = "tcp://" + address;
			}
			if (Uri.TryCreate(address, UriKind.Absolute, out Uri uri) && uri.Host.Length > 0)
			{
				m_uri = uri;
			}
		}

		public bool IsValid => m_uri != null;

		public bool IsIp => IsValid && (IsHttp_ || m_uri.HostNameType == UriHostNameType.IPv4 || m_uri.HostNameType == UriHostNameType.IPv6);

		public bool IsLocalhostAddr => IsValid && m_uri.IsLoopback;

		public bool IsSecure => SecurityType == SecureConnectionTypes.Secure;

		public bool IsControlTraffic => IsValid && (IsHttp_ || m_uri.Scheme == "tcp" || m_uri.Scheme == "tls");

		public SecureConnectionTypes SecurityType
		{
			get
			{
				if (!IsValid)
				{
					return SecureConnectionTypes.None;
				}
				switch (m_uri.Scheme)
				{
					case "https":
					case "wss":
					case "tls":
					case "rtsps":
						return SecureConnectionTypes.Secure;
					default:
						return SecureConnectionTypes.Unsecure;
				}
			}
		}

		public string Host => m_uri?.Host ?? string.Empty;

		public string Fqdn => m_uri?.DnsSafeHost ?? string.Empty;

		public Uri ToUri()
		{
			return m_uri;
		}

		public IPAddress ToIpAddress()
		{
			return IsValid && IPAddress.TryParse(m_uri.DnsSafeHost, out IPAddress address) ? address : null;
		}

		/// <summary>
		/// Scheme, host and port, as a browser writes the authority part of a URL.
		/// </summary>
		public override string ToString()
		{
			return m_uri?.GetLeftPart(UriPartial.Authority) ?? string.Empty;
		}

		public bool Equals(IAppEndpoint other)
		{
			return other != null && string.Equals(ToString(), other.ToString(), StringComparison.OrdinalIgnoreCase);
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as IAppEndpoint);
		}

		public override int GetHashCode()
		{
			return StringComparer.OrdinalIgnoreCase.GetHashCode(ToString());
		}

		public int CompareTo(IAppEndpoint other)
		{
			return other == null ? 1 : string.Compare(ToString(), other.ToString(), StringComparison.OrdinalIgnoreCase);
		}

		public void Dispose()
		{
		}

		private bool IsHttp_ => m_uri.Scheme == Uri.UriSchemeHttp || m_uri.Scheme == Uri.UriSchemeHttps;
	}
}
