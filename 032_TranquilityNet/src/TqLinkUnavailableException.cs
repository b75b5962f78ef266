/*
 * Raised when a requested link relation is missing. A null message becomes 'Link Unavailable' and
 * a null rel becomes an empty string, so Rel=next reads 'Rel=next; Message=Link Unavailable;'.
 */
using System;

namespace Tranquility.Net
{
	public class TqLinkUnavailableException : TqException
	{
		public TqLinkUnavailableException(string rel) : this(rel, null)
		{
		}

		public TqLinkUnavailableException(string rel, string message) : this(rel, message, null)
		{
		}

		public TqLinkUnavailableException(string rel, string message, Exception innerException) : base(message ?? "Link Unavailable", innerException)
		{
			Rel = rel ?? string.Empty;
		}

		public string Rel { get; }

		public override string Message => $@"Rel={Rel}; Message={base.Message};";
	}
}
