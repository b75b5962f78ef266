/*
 * Sends requests to a Tranquility service over HttpClient and turns the responses into resources.
 * It keeps a process-wide registry of connected systems and a short-lived response cache.
 * ConnectAsync fetches /system and records the result keyed by ConnectionInfo, and DisconnectAsync
 * can revoke the token before dropping the entry. Typed requests go through
 * PerformHttpRequestAsync, then the cache, then ExecuteHttpRequestAsync. That method adds headers,
 * applies the timeout and retries after re-authentication on a 401. ParseHttpResponseAsync then
 * deserializes the body, follows paging links and maps failures to Tq exceptions.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Threading;
using System.Threading.Tasks;
using Ardalis.GuardClauses;
using Microsoft.Extensions.Caching.Memory;
using Newtonsoft.Json;
using System.Net;

namespace Tranquility.Net
{
	public static class TqClient
	{
		/// <summary>
		/// Yields the registered systems lazily. ConcurrentDictionary lets enumeration run while
		/// entries are added or removed, so the sequence may reflect such changes.
		/// </summary>
		public static IEnumerable<TqSystem> ConnectedSystems
		{
			get
			{
				foreach (var system in _ConnectedSystems.Values)
				{
					yield return system;
				}
			}
		}

		/// <summary>
		/// Shared by every request in the process. Entries are keyed by GetRequestKey and expire 60
		/// seconds after they are stored.
		/// </summary>
		private static readonly IMemoryCache _MemoryCache = new MemoryCache(new MemoryCacheOptions());
		private static readonly ConcurrentDictionary<ConnectionInfo, TqSystem> _ConnectedSystems = new ConcurrentDictionary<ConnectionInfo, TqSystem>();

		public static async Task<TqSystem> ConnectAsync(ConnectionInfo connectionInfo, HttpClient customHttpClient = null, IDictionary<string, string> defaultHeaders = null)
		{
			lock (_ConnectedSystems)
			{
				// Only a plain connect reuses a registered system, and it returns a clone so the
				// caller cannot alter the stored one. A custom client or custom headers always
				// force a fresh /system request.
				if (IsConnected(connectionInfo) && customHttpClient == null && defaultHeaders == null)
				{
					return (TqSystem)_ConnectedSystems[connectionInfo].Clone();
				}
			}

			TqRequest tqRequest = new TqRequest(customHttpClient ?? CreateHttpClient(), connectionInfo, "/system");
			// The headers go on the client's DefaultRequestHeaders, so they apply to every later
			// request made with that client, including a client the caller supplied.
			defaultHeaders?.ToList().ForEach(kv => tqRequest.HttpClient.DefaultRequestHeaders.Add(kv.Key, kv.Value));
			TqSystem tqSystem = await PerformHttpRequestAsync<TqSystem>(HttpMethod.Get, tqRequest);

			// The lock is released before the request, so two concurrent connects may both fetch;
			// the last one to finish takes the registry slot.
			_ConnectedSystems.AddOrUpdate(connectionInfo, tqSystem, (k, v) => tqSystem);

			return tqSystem;
		}

		public static bool IsConnected(ConnectionInfo connectionInfo)
		{
			return _ConnectedSystems.ContainsKey(connectionInfo);
		}

		private static bool IsConnected(TqRequest tqRequest)
		{
			return IsConnected(tqRequest.ConnectionInfo);
		}

		public static async Task DisconnectAsync(TqSystem tqSystem, bool shouldRevokeToken = false)
		{
			// Guard throws ArgumentNullException when the context is missing.
			Guard.Against.Null(tqSystem.Context, nameof(tqSystem.Context));

			ConnectionInfo connectionInfo = tqSystem.Context.ConnectionInfo;

			// The token is revoked before the entry is removed, so if revocation throws the system
			// stays registered.
			if (shouldRevokeToken)
			{
				await RevokeToken(connectionInfo.Authenticator, tqSystem.Context.HttpClient, connectionInfo.Endpoint);
			}

			lock (_ConnectedSystems)
			{
				_ConnectedSystems.TryRemove(connectionInfo, out var _);
			}
		}

		private static async Task RevokeToken(IAuthenticator authenticator, HttpClient httpClient, Uri connectionEndpoint)
		{
			await authenticator.RevokeTokenAsync(httpClient, connectionEndpoint);
		}

		private static string GetRequestKey<T>(TqRequest tqRequest) where T : TqResource
		{
			// Adding the type name keeps the same request, parsed as different resource types, in
			// separate cache entries.
			return tqRequest.Key + typeof(T).ToString();
		}

		private static T GetCachedResponse<T>(HttpMethod method, TqRequest tqRequest) where T : TqResource
		{
			// A cache hit needs a GET with caching enabled, a stored entry whose Context equals
			// this request, and a successful clone. The clone keeps callers from changing the
			// cached copy.
			if (method == HttpMethod.Get && tqRequest.UseCache && _MemoryCache.TryGetValue(GetRequestKey<T>(tqRequest), out T cached) && tqRequest.Equals(cached.Context) && (cached as ICloneable)?.Clone() is T tqResource)
			{
				return tqResource;
			}

			return null;
		}

		/// <summary>
		/// Performs an HTTP request with &quot;Tranquility&quot; headers
		/// </summary>
		/// <param name="method">
		/// <see ref="System.Net.Http.HttpMethod"/> for the current request.
		/// </param>
		/// <param name="tqRequest">
		/// <see cref="TqRequest"/> contains the connection Url and the <see cref="System.Net.Http.HttpClient"/> to use.
		/// </param>
		/// <param name="content">Content of the HTTP request</param>
		internal static async Task<TqResponse> PerformHttpRequestAsync(HttpMethod method, TqRequest tqRequest, System.IO.Stream content)
		{
			HttpResponseMessage httpResponseMessage = await ExecuteHttpRequestAsync(method, tqRequest, content);

			return new TqResponse(httpResponseMessage, tqRequest);
		}

		internal static async Task<T> PerformHttpRequestAsync<T>(HttpMethod method, TqRequest tqRequest) where T : TqResource
		{
			if (GetCachedResponse<T>(method, tqRequest) is T cachedResponse)
			{
				return cachedResponse;
			}

			using (HttpResponseMessage httpResponseMessage = await ExecuteHttpRequestAsync(method, tqRequest))
			{
				T tqResource = await ParseHttpResponseAsync<T>(httpResponseMessage, tqRequest);

				if (method == HttpMethod.Get && tqRequest.CacheRequest)
				{
					// Stores a clone when the resource supports one, so the returned object can be
					// changed freely. The expiry is absolute, 60 seconds from now.
					_MemoryCache.Set(GetRequestKey<T>(tqRequest), (tqResource as ICloneable)?.Clone() as T ?? tqResource, DateTime.Now.AddSeconds(60));
				}

				return tqResource;
			}
		}

		// - send the request to Tranquility with the appropriate headers.
		private static async Task<HttpResponseMessage> ExecuteHttpRequestAsync(HttpMethod method, TqRequest tqRequest, System.IO.Stream content = null, int authRetries = 1)
		{
			using (HttpRequestMessage requestMessage = new HttpRequestMessage(method, tqRequest.Url))
			{
				using (HttpContent httpContent = CreateHttpContent(content, tqRequest.ContentType))
				{
					// For example, an Accept of application/json becomes 'application/json;
					// version=1-1', and it is sent only on GET.
					var accept = $"{tqRequest.Accept}; version=1-1";

					if (method == HttpMethod.Get)
					{
						requestMessage.Headers.Accept.Add(MediaTypeWithQualityHeaderValue.Parse(accept));
					}

					requestMessage.Content = httpContent;

					if (tqRequest.AuthResult?.Authenticated == true)
					{
						requestMessage.Headers.Authorization = new AuthenticationHeaderValue("Bearer", tqRequest.AuthResult?.AccessToken);
					}

					// With a timeout set, the request is sent with a cancellation timeout.
					HttpResponseMessage httpResponseMessage = tqRequest.Timeout != null
						? await SendRequestWithCancellationTimeout(tqRequest.HttpClient, tqRequest.Timeout.Value, requestMessage)
						: await tqRequest.HttpClient.SendAsync(requestMessage);

					// With the default of one retry, a first 401 evaluates 1 > 0 and leaves 0. The
					// recursive call then sees 0 > 0 and returns a second 401 as it is.
					var shouldAuthenticate = httpResponseMessage.StatusCode == HttpStatusCode.Unauthorized && authRetries-- > 0;

					if (shouldAuthenticate)
					{
						// Retries only if re-authentication reports success; otherwise the 401
						// response is returned.
						shouldAuthenticate = await tqRequest.AuthenticateAsync();
					}

					if (shouldAuthenticate)
					{
						return await ExecuteHttpRequestAsync(method, tqRequest, content, authRetries);
					}

					return httpResponseMessage;
				}
			}
		}

		private static async Task GetAllPagesAsync<T>(TqResourceCollection resourceCollection, int count) where T : TqResource
		{
			// Follows each page's next link and merges that page into the first collection, until
			// no next link remains.
			while (resourceCollection.CollectionHeader?.HasRel("next") == true)
			{
				T tqResourceNext = await PerformHttpRequestAsync<T>(HttpMethod.Get, resourceCollection.CollectionHeader.UseRel("next"));
				resourceCollection.Join(tqResourceNext as TqResourceCollection);
			}
		}

		internal static async Task<T> ParseHttpResponseAsync<T>(HttpResponseMessage httpResponseMessage, TqRequest tqRequest) where T : TqResource
		{
			var statusCode = httpResponseMessage.StatusCode;
			var httpContent = httpResponseMessage.Content;

			using (var contentStream = await httpContent.ReadAsStreamAsync())
			{
				using (var streamReader = new System.IO.StreamReader(contentStream))
				{
					using (JsonReader jsonReader = new JsonTextReader(streamReader))
					{
						try
						{
							contentStream.Seek(0, System.IO.SeekOrigin.Begin);

							// Deserialization runs on the thread pool, and
							// TqSerializationException or JsonException raised there reaches the
							// catch below.
							T deserializedTqResource = await Task.Run(() =>
							{
								return TranquilitySerializer.DeserializeResource<T>(jsonReader, tqRequest);
							});

							if (deserializedTqResource is TqResourceCollection deserializedTqResourceCollection)
							{
								// All pages are fetched before returning, so the caller receives
								// the whole collection.
								await GetAllPagesAsync<T>(deserializedTqResourceCollection, tqRequest?.Count ?? int.MaxValue);
							}

							return deserializedTqResource;
						}
						catch (Exception ex) when (ex is TqSerializationException || ex is JsonException)
						{
							// Maps a failed parse to an exception by status code. Success codes
							// mean the body was unreadable, Forbidden may carry a TqError, and any
							// other status gets the raw content.
							switch (statusCode)
							{
								case HttpStatusCode.OK:
								case HttpStatusCode.Created:
								case HttpStatusCode.Accepted:
								case HttpStatusCode.NoContent:
									{
										string content = await httpContent.ReadAsStringAsync();
										throw new TqSerializationException($"Unable to deserialize {typeof(T)}: {content}", ex);
									}

								// The TqError type check stops this branch from recursing while
								// the error body itself is parsed. The TqHttpException thrown
								// inside is not caught here, but an unreadable error body falls
								// through to the generic exception.
								case HttpStatusCode.Forbidden when typeof(T) != typeof(TqError):
									{
										try
										{
											TqError tqError = await ParseHttpResponseAsync<TqError>(httpResponseMessage, tqRequest);
											throw new TqHttpException(httpResponseMessage, tqError);
										}
										catch (TqSerializationException)
										{
										}

										break;
									}
								case HttpStatusCode.Unauthorized:
									break;
							}

							throw new TqHttpException(httpResponseMessage, httpContent);
						}
					}
				}
			}
		}

		// https://docs.microsoft.com/en-us/dotnet/framework/network-programming/how-to-configure-a-client-to-use-a-proxy-server
		// https://docs.microsoft.com/en-us/dotnet/framework/network-programming/tls
		private static HttpClient CreateHttpClient()
		{
			WebRequestHandler webRequestHandler = new WebRequestHandler();
			// The server certificate is accepted only when the platform reports no SSL policy
			// errors.
			webRequestHandler.ServerCertificateValidationCallback = (sender, clientCertificateOption, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;

			HttpClient client = new HttpClient(webRequestHandler)
			{
				Timeout = TimeSpan.FromSeconds(60)
			};

			client.DefaultRequestHeaders.UserAgent.ParseAdd("Tranquility.Net/1.0.0");

			return client;
		}

		/// <summary>
		/// Use http client to send request allow for cancellation.
		///	https://stackoverflow.com/questions/12666922/set-timeout-for-httpclient
		///	https://github.com/dotnet/corefx/issues/20296
		/// "Timeout is implemented on top of the CancellationToken and [...] if that fires before the response, we will surface to you the result of the cancellation in a TaskCanceledException.
		/// However, that exception is "semi-public", meaning you can't easily catch for it specifically as you can another exception type that derives from it (OperationCanceledException).However, you can check whether the TaskCanceledException's CancellationToken.IsCancellationRequested is true:
		/// </summary>
		private static async Task<HttpResponseMessage> SendRequestWithCancellationTimeout(HttpClient httpClient, double timeoutSec, HttpRequestMessage requestMessage)
		{
			var cancallationTokenSource = new CancellationTokenSource();
			// Converts seconds to whole milliseconds; for example, 2.5 gives 2500.
			var timeoutMS = (int)(timeoutSec * 1000);
			cancallationTokenSource.CancelAfter(timeoutMS);
			try
			{
				return await httpClient.SendAsync(requestMessage, cancallationTokenSource.Token);
			}
			catch (TaskCanceledException) when (cancallationTokenSource.IsCancellationRequested)
			{
				// A cancellation from this method's own token is reported as TqTimeoutException.
				throw new TqTimeoutException();
			}
			catch (HttpRequestException e)
			{
				// A cancelled token turns this into a timeout as well; any other
				// HttpRequestException becomes TqConnectionException.
				if (cancallationTokenSource.IsCancellationRequested)
				{
					throw new TqTimeoutException();
				}

				throw new TqConnectionException("Unable to connect!", e);
			}
		}

		private static HttpContent CreateHttpContent(System.IO.Stream content, string type)
		{
			HttpContent httpContent = null;

			if (content != null)
			{
				// Rewinds the stream so that a retried request resends it from the start, which
				// requires a seekable stream.
				content.Position = 0;
				httpContent = new StreamContent(content);
				httpContent.Headers.ContentType = MediaTypeHeaderValue.Parse(type);
			}

			return httpContent;
		}
	}
}
