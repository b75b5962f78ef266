using System;
using System.Net.Http;
using System.Linq;
using System.Threading.Tasks;
using GuiClr.Rpc.ProtoBufHelpers;
using ProtoBuf;
using EagleClr;
using GuiClr.App;
using NetCs;
using System.IO;
using System.Net.Http.Headers;

/// \brief Namespace for classes and functions supporting RPC
namespace GuiClr
{
	namespace Rpc
	{
		/// \brief Used for sending Protocol Buffers serialized RPC messages to servers in a cloud service cluster.
		public class RpcClient : IRpcClient
		{
			/// <summary>
			/// Defaults to 60 seconds; it is read only when the client built for a request is a new
			/// SrpHttpClient, so it has no effect on an injected client.
			/// </summary>
			public float RequestTimeout_s { get; set; } = k_requestTimeout_s;
			private const float k_requestTimeout_s = 60.0f;
			private const string k_mediaTypeVndGalrarelPbRpc = "application/vnd.galrarel.pbrpc";
			private const string k_domainName = "Client";
			private const string k_userAgent = "PbRpc#/1.0";
			/// <summary>
			/// Incremented after each use in the request header, so every request from this
			/// instance gets its own sequence number; it is not reset between clusters.
			/// </summary>
			private uint m_msgSeqNum = 0;
			/// <summary>
			/// When set, this one client is used for every request in place of a new SrpHttpClient
			/// per request.
			/// </summary>
			private ISrpHttpClient m_srpHttpClient = null;

			/// \brief Constructor
			/// <param name="srpHttpClient">(Optional) ISrpHttpClient object, used for unit test purposes</param>
			public RpcClient(ISrpHttpClient srpHttpClient = null)
			{
				m_srpHttpClient = srpHttpClient;
			}

			/// \brief Send RPC message to a server
			/// <param name="clusterGid">ClusterGid the message should be sent to</param>
			/// <param name="request">RPC request</param>
			public async Task<HttpResponseMessage> SendMessage<TReq>(ClusterGid clusterGid, TReq request) where TReq : IProtoBufRpcRequest
			{
				// Any failed lookup (no cluster, no login server, server not in the catalog) falls
				// through to a BadRequest response rather than an exception.
				if (clusterGid != null)
				{
					ServerGid loginServerGid = GuiManager.Instance.LoginManager.GetLoginServerGid(clusterGid);

					if (loginServerGid != null)
					{
						IServerInfo server = GuiManager.Instance.SystemCatalog.GetServer(loginServerGid);

						if (server != null)
						{
							// FirstOrDefault can yield null when the server lists no secure
							// endpoints; that case falls through to BadRequest.
							IAppEndpoint secureEndpoint = server.SecureEndpoints.FirstOrDefault();
							if (secureEndpoint != null)
							{
								return await SendMessage_(server, clusterGid, secureEndpoint, request);
							}
						}
					}
				}

				return new HttpResponseMessage(System.Net.HttpStatusCode.BadRequest);
			}

			/// \brief Send RPC message to a device
			/// <param name="deviceGid">DeviceGid the message should be sent to</param>
			/// <param name="request">RPC request</param>
			public async Task<HttpResponseMessage> SendMessage<TReq>(DeviceGid deviceGid, TReq request)
				where TReq : IProtoBufRpcRequest
			{
				// The device's own server is the target named in the header, but the connection
				// goes to the cluster's login server endpoint.
				ClusterGid clusterGid = deviceGid.ToClusterGid;
				ServerGid loginServerGid = GuiManager.Instance.LoginManager.GetLoginServerGid(clusterGid);
				IServerInfo server = GuiManager.Instance.SystemCatalog.GetServer(deviceGid.ToServerGid);

				// Both the login server and the device's server must be known before anything is
				// sent.
				if (loginServerGid != null && server != null)
				{
					IServerInfo serverInfo = GuiManager.Instance.SystemCatalog.GetServer(loginServerGid);

					if (serverInfo != null)
					{
						IAppEndpoint secureEndpoint = serverInfo.SecureEndpoints.FirstOrDefault();
						if (secureEndpoint != null)
						{
							return await SendMessage_(server, clusterGid, secureEndpoint, request);
						}
					}
				}

				return new HttpResponseMessage(System.Net.HttpStatusCode.BadRequest);
			}

			/// \brief Sends an RPC message to a server
			/// <param name="targetServer">Server the message is intended for</param>
			/// <param name="clusterGid">ClusterGid the message is intended for</param>
			/// <param name="secureEndpoint">SSL endpoint the message is intended to be sent to</param>
			/// <param name="request">RPC request</param>
			private async Task<HttpResponseMessage> SendMessage_<TReq>(IServerInfo targetServer, ClusterGid clusterGid, IAppEndpoint secureEndpoint, TReq request)
				where TReq : IProtoBufRpcRequest
			{
				// Both login records are looked up per cluster, so a request for a cluster with no
				// login returns BadRequest.
				IRpcLoginInfo rpcLoginInfo = GuiManager.Instance.LoginManager.GetRpcAuthenticationInfo(clusterGid);
				ILoginSessionInfo loginSessionInfo = GuiManager.Instance.LoginManager.GetLoginSessionInfo(clusterGid);

				if (rpcLoginInfo == null || targetServer == null || loginSessionInfo == null)
				{
					return new HttpResponseMessage(System.Net.HttpStatusCode.BadRequest);
				}

				// Create Srp Client with infornation from the request
				ISrpHttpClient srpHttpClient = CreateSrpHttpClient_(secureEndpoint.ToUri(), secureEndpoint.Fqdn, rpcLoginInfo);

				// Generate the request header
				ProtoBufRequestHeader requestHeader = new ProtoBufRequestHeader(k_domainName, request.ServiceName, request.MethodName, m_msgSeqNum++,
					loginSessionInfo.ClientId, clusterGid, targetServer.Id, rpcLoginInfo.SessionTokenBytes);

				// Serialize the request header and request
				MemoryStream memoryStream = new MemoryStream();
				// The header goes first with a Base128 length prefix so the receiver can split it
				// from the request body that follows in the same stream.
				ProtoBuf.Serializer.SerializeWithLengthPrefix(memoryStream, requestHeader, PrefixStyle.Base128);
				// The body is written with a context carrying the cluster, after the header;
				// changing this order breaks the framing.
				GuiClr.App.Serializer.SerializeAll(memoryStream, request, new GuiClr.App.SerializationContext(clusterGid));

				// Prepare for HTTP post
				HttpContent content = new ByteArrayContent(memoryStream.ToArray());
				// The server recognises the payload by this media type; the same value is also
				// passed to the session info.
				content.Headers.ContentType = new MediaTypeHeaderValue(k_mediaTypeVndGalrarelPbRpc);

				// Send the message with HTTP Post
				return await srpHttpClient.RpcPostAsync(loginSessionInfo.ClientId.GidAsString, targetServer.Id.UuidString(), k_userAgent, "/rpc", content);
			}

			/// \brief Create an SrpHttpClient used for sending the request
			/// <param name="serverEndpointUri">Endpoint to send the HTTP message</param>
			/// <param name="serverEndpointFqdn">server endpoint FQDN</param>
			/// <param name="rpcLoginInfo">User login information</param>
			private ISrpHttpClient CreateSrpHttpClient_(Uri serverEndpointUri, string serverEndpointFqdn, IRpcLoginInfo rpcLoginInfo)
			{
				ClientSessionInfo clientSession = new ClientSessionInfo(rpcLoginInfo.Username, rpcLoginInfo.Password, rpcLoginInfo.SessionToken, k_mediaTypeVndGalrarelPbRpc);
				// An injected client ignores the endpoint, login info and timeout given here.
				return m_srpHttpClient ?? new SrpHttpClient(clientSession, serverEndpointUri, serverEndpointFqdn, RequestTimeout_s);
			}
		} // RpcClient
	} // namespace Rpc
} // namespace GuiClr
