/*
 * Network exception for a failed connection; every constructor chains to the
 * message-and-inner-exception one with null defaults.
 */
using System;

namespace Tranquility.Net
{
	public class TqConnectionException : TqNetworkException
	{
		public TqConnectionException() : this(null)
		{
		}

		public TqConnectionException(string message) : this(message, null)
		{
		}

		public TqConnectionException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
