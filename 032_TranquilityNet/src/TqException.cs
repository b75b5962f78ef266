/*
 * Base of the library's exceptions; its constructors forward the message and inner exception to
 * Exception.
 */
using System;

namespace Tranquility.Net
{
	public class TqException : Exception
	{
		public TqException()
		{
		}

		public TqException(string message) : base(message)
		{
		}

		public TqException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
