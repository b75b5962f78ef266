using System;
using System.Security.Cryptography.X509Certificates;

namespace NetClr
{
	/// <summary>
	/// Checks of the certificates a site's own server presents.
	/// </summary>
	public static class SslUtils
	{
		/// <summary>
		/// A server's custom certificate is accepted when it is within its dates, names the host of
		/// the request or the server's fully qualified name, and chains to a trusted root.
		/// </summary>
		public static bool VerifyCustomCertificate(X509Certificate certificate, string requestUrl, string fqdn)
		{
			if (certificate == null)
			{
				return false;
			}
			var cert = new X509Certificate2(certificate);
			DateTime now = DateTime.Now;
			if (now < cert.NotBefore || now > cert.NotAfter)
			{
				return false;
			}
			string host = Uri.TryCreate(requestUrl, UriKind.Absolute, out Uri uri) ? uri.Host : null;
			string name = cert.GetNameInfo(X509NameType.DnsName, false);
			if (!NameMatches_(name, host) && !NameMatches_(name, fqdn))
			{
				return false;
			}
			using (var chain = new X509Chain())
			{
				chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
				return chain.Build(cert);
			}
		}

		private static bool NameMatches_(string certName, string host)
		{
			if (string.IsNullOrEmpty(certName) || string.IsNullOrEmpty(host))
			{
				return false;
			}
			if (certName.StartsWith("*.", StringComparison.Ordinal))
			{
				int dot = host.IndexOf('.');
				return dot > 0 && string.Equals(certName.Substring(1), host.Substring(dot), StringComparison.OrdinalIgnoreCase);
			}
			return string.Equals(certName, host, StringComparison.OrdinalIgnoreCase);
		}
	}
}
