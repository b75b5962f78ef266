/*
 * Carries an HTTP failure: the status code, the headers, and either a parsed TqError or the raw
 * response content. The HTTP constructors never set both.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;

namespace Tranquility.Net
{
	public class TqHttpException : TqException
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly TqTranquilityCode? _tranquilityCode;

		public TqHttpException()
		{
		}

		public TqHttpException(string message) : base(message)
		{
		}

		public TqHttpException(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// The base message is the error's own message, and TranquilityCode comes from its Code;
		/// both are null when there is no TqError.
		/// </summary>
		public TqHttpException(HttpResponseMessage httpResponseMessage, TqError tqError = null, Exception innerException = null) : base(tqError?.Message, innerException)
		{
			HttpCode = httpResponseMessage.StatusCode;
			HttpHeaders = httpResponseMessage.Headers;
			TqError = tqError;
			_tranquilityCode = TqError?.Code;
		}

		public TqHttpException(HttpResponseMessage httpResponseMessage, HttpContent httpContent, string message = null, Exception innerException = null) : base(message, innerException)
		{
			HttpCode = httpResponseMessage.StatusCode;
			HttpHeaders = httpResponseMessage.Headers;
			HttpContent = httpContent;
			TqError = null;
			_tranquilityCode = null;
		}

		public HttpStatusCode HttpCode { get; }
		public HttpResponseHeaders HttpHeaders { get; }
		public HttpContent HttpContent { get; }

		public TqError TqError { get; }

		public TqTranquilityCode? TranquilityCode => _tranquilityCode;

		/// <summary>
		/// For example, a 403 with error message 'denied' reads 'HttpCode=Forbidden;
		/// TranquilityCode=…; Message=denied; TranquilityError=…', with the code and the error in
		/// their ToString form.
		/// </summary>
		public override string Message => $@"HttpCode={HttpCode}; TranquilityCode={TranquilityCode}; Message={base.Message}; TranquilityError={TqError}";
	}
}
