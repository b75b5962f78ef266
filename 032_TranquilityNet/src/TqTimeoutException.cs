/*
 * Network exception for an elapsed request timeout; its constructors chain to the two-argument
 * one.
 */
using System;

namespace Tranquility.Net
{
	public class TqTimeoutException : TqNetworkException
	{
		public TqTimeoutException() : this(null)
		{
		}

		public TqTimeoutException(string message) : this(message, null)
		{
		}

		public TqTimeoutException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
