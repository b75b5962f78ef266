/*
 * Base for network failures such as timeouts and connection errors; its constructors chain to the
 * two-argument one.
 */
using System;

namespace Tranquility.Net
{
	public class TqNetworkException : TqException
	{
		public TqNetworkException() : this(null)
		{
		}

		public TqNetworkException(string message) : this(message, null)
		{
		}

		public TqNetworkException(string message, Exception innerException = null) : base(message, innerException)
		{
		}
	}
}
