/*
 * Wraps an HttpResponseMessage from an untyped request and exposes its status, content and
 * Location header. It keeps a copy of the originating request, so the content can later be parsed
 * as a resource or the Location followed. Disposing it disposes the response and its content.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace Tranquility.Net
{
	public sealed class TqResponse : IDisposable
	{
		private readonly HttpResponseMessage _httpResponseMessage;
		private readonly TqRequest _tqRequest;

		public TqResponse(HttpResponseMessage httpResponseMessage, TqRequest tqRequest)
		{
			_httpResponseMessage = httpResponseMessage;

			StatusCode = httpResponseMessage.StatusCode;
			Content = httpResponseMessage.Content;
			Location = httpResponseMessage.Headers.Location;
			ContentType = Content?.Headers.ContentType?.MediaType;

			// A JSON body on a Forbidden response is parsed into TqError right away, blocking on
			// the content read.
			if (StatusCode == HttpStatusCode.Forbidden && ContentType == "application/json")
			{
				TqError = TranquilitySerializer.DeserializeResource<TqError>(ContentAsString(), null);
			}

			_tqRequest = new TqRequest(tqRequest, tqRequest.Url.ToString());
		}

		public bool IsSuccessful => (int)StatusCode >= 200 && (int)StatusCode <= 299;

		public HttpContent Content { get; }
		public HttpStatusCode StatusCode { get; }
		public Uri Location { get; }

		public string ContentAsString()
		{
			// Blocks on the asynchronous read, and returns null when there is no content.
			return Content?.ReadAsStringAsync().Result;
		}
		
		public async Task<string> ContentAsStringAsync()
		{
			return await Content?.ReadAsStringAsync();
		}

		public async Task<Stream> ContentAsStreamAsync()
		{
			return await Content?.ReadAsStreamAsync();
		}

		public async Task<T> ContentAsAsync<T>() where T : TqResource
		{
			// Goes through the client's parser, so paging and the status-based error mapping apply
			// here too.
			return await TqClient.ParseHttpResponseAsync<T>(_httpResponseMessage, _tqRequest);
		}

		public string ContentType { get; }
		public TqError TqError { get; }

		public bool HasLocationLink => Location != null;

		public TqRequest UseLocationLink()
		{
			if (!HasLocationLink)
			{
				throw new TqLinkUnavailableException(nameof(Location));
			}

			return new TqRequest(_tqRequest, Location.ToString());
		}

		public void Dispose()
		{
			_httpResponseMessage?.Dispose();
		}
	}
}
