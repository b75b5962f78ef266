/*
 * Signals a response body that cannot become the requested resource; its constructors chain to the
 * two-argument one.
 */
using System;

namespace Tranquility.Net
{
	public class TqSerializationException : TqException
	{
		public TqSerializationException() : this(null)
		{
		}

		public TqSerializationException(string message) : this(message, null)
		{
		}

		public TqSerializationException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
