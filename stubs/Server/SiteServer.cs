// Stand-in for the site's server: an HTTP listener on 127.0.0.1 that answers PbRpc (POST /rpc) with
// the *Service classes of this folder and the Tranquility REST API with TqApi (also over TLS on the
// site's Tranquility port, TlsFront), and for the engine stand-in the alarms (GET /engine/alarms) and
// the packages of the site file (GET /engine/packages/{name}). State is in memory.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using Pb.Net.Rpc;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Server
{
    /// <summary>An application error sent back in RspHdr.application_error (codes as EagleClr.Error).</summary>
    public class RpcError : Exception
    {
        public const int NotFound = -25, NotImplemented = -56, InvalidSessionToken = -306, NotLoggedIn = -323, AuthenticationFailed = -325;
        public RpcError(int code, string reason) : base(reason) { Code = code; }
        public int Code { get; }
    }

    /// <summary>A login session made by the Login service's Finalize.</summary>
    public class Session
    {
        public byte[] Token;
        public Guid Id;
        public Site.User User;
        public Pb.CmnSys.Login.ClientInfo ClientInfo;
        public DateTime LoginTime;
    }

    /// <summary>One received request: its header and the session its token names, if any.</summary>
    public class Call
    {
        public ReqHdr Header;
        public Session Session;

        public Session RequireSession() => Session ?? throw new RpcError(RpcError.InvalidSessionToken, "no valid session token");
    }

    public class SiteServer : IDisposable
    {
        public const string PbRpcMediaType = "application/vnd.galrarel.pbrpc";
        private readonly HttpListener m_listener = new HttpListener();
        private readonly Dictionary<string, object> m_services = new Dictionary<string, object>();
        private readonly TqApi m_tq;
        private readonly TlsFront m_tlsFront;

        /// <summary>
        /// Listens for HTTP on the port and, when tqPort is given, for the Tranquility API over TLS
        /// on tqPort (TlsFront, which hands the requests to the same listener).
        /// </summary>
        public SiteServer(Site site, int port, int tqPort = 0)
        {
            Site = site;
            BaseAddress = $"http://127.0.0.1:{port}/";
            m_listener.Prefixes.Add(BaseAddress);
            if (tqPort > 0)
                m_tlsFront = new TlsFront(tqPort, port);
            // Each FooService class with a (SiteServer) constructor answers the PbRpc service "Foo";
            // its public methods named as the RPC methods take (Call, request) and return the response.
            foreach (var type in GetType().Assembly.GetTypes().Where(t => t.Name.EndsWith("Service") && t.GetConstructor(new[] { typeof(SiteServer) }) != null))
                m_services[type.Name.Substring(0, type.Name.Length - "Service".Length)] = Activator.CreateInstance(type, this);
            m_tq = new TqApi(this);
        }

        public Site Site { get; }

        /// <summary>The instance that answers a service, for services that share state.</summary>
        public T Service<T>() where T : class => m_services.Values.OfType<T>().First();
        public string BaseAddress { get; }

        /// <summary>Live sessions by their token in hex.</summary>
        public ConcurrentDictionary<string, Session> Sessions { get; } = new ConcurrentDictionary<string, Session>();

        public static string Hex(byte[] bytes) => bytes == null ? "" : BitConverter.ToString(bytes).Replace("-", "");

        /// <summary>A uuid on the wire: its 16 bytes in RFC 4122 (big-endian) order.</summary>
        public static byte[] UuidBytes(Guid id)
        {
            var b = id.ToByteArray();
            Array.Reverse(b, 0, 4); Array.Reverse(b, 4, 2); Array.Reverse(b, 6, 2);
            return b;
        }

        public static byte[] RandomBytes(int count)
        {
            var b = new byte[count];
            using (var rng = System.Security.Cryptography.RandomNumberGenerator.Create()) rng.GetBytes(b);
            return b;
        }

        public Session FindSession(byte[] token) => token != null && Sessions.TryGetValue(Hex(token), out var s) ? s : null;

        public void Start()
        {
            m_listener.Start();
            m_tlsFront?.Start();
            Task.Run(async () =>
            {
                while (m_listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = await m_listener.GetContextAsync(); }
                    catch (Exception) { break; }
                    var _ = Task.Run(() => Handle_(ctx));
                }
            });
        }

        public void Dispose()
        {
            m_tlsFront?.Dispose();
            if (m_listener.IsListening) m_listener.Stop();
            m_listener.Close();
        }

        private void Handle_(HttpListenerContext ctx)
        {
            try
            {
                if (ctx.Request.HttpMethod == "POST" && ctx.Request.Url.AbsolutePath == "/rpc")
                    HandleRpc_(ctx);
                else if (ctx.Request.HttpMethod == "GET" && ctx.Request.Url.AbsolutePath == "/engine/alarms")
                    Service<AlarmsService>().HandleEngineSync(ctx);
                else if (ctx.Request.HttpMethod == "GET" && ctx.Request.Url.AbsolutePath.StartsWith("/engine/packages/"))
                    ServePackage_(ctx, Site.Packages.FirstOrDefault(p => "/engine/packages/" + p.Name == ctx.Request.Url.AbsolutePath));
                else
                    m_tq.Handle(ctx);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                ctx.Response.StatusCode = 500;
            }
            finally
            {
                ctx.Response.Close();
            }
        }

        /// <summary>A package the site file lists, streamed as its size in blank bytes; any other is not found.</summary>
        private static void ServePackage_(HttpListenerContext ctx, Site.Package package)
        {
            if (package == null)
            {
                ctx.Response.StatusCode = 404;
                return;
            }
            ctx.Response.ContentLength64 = package.Size;
            var block = new byte[16384];
            for (long left = package.Size; left > 0; left -= block.Length)
                ctx.Response.OutputStream.Write(block, 0, (int)Math.Min(left, block.Length));
        }

        /// <summary>
        /// Body: a varint-prefixed ReqHdr, then the request. Answer: a varint-prefixed RspHdr, then
        /// the response (left out when the header carries an application error).
        /// </summary>
        private void HandleRpc_(HttpListenerContext ctx)
        {
            var body = new MemoryStream();
            ctx.Request.InputStream.CopyTo(body);
            body.Position = 0;
            var hdr = Serializer.DeserializeWithLengthPrefix<ReqHdr>(body, PrefixStyle.Base128);
            var rspHdr = new RspHdr { seq = hdr.seq };
            object rsp = null;
            try
            {
                if (!m_services.TryGetValue(hdr.service ?? "", out var service))
                    throw new RpcError(RpcError.NotFound, $"no service {hdr.service}");
                var method = service.GetType().GetMethod(hdr.method ?? "", BindingFlags.Public | BindingFlags.Instance);
                if (method == null || method.GetParameters().Length != 2)
                    throw new RpcError(RpcError.NotImplemented, $"no method {hdr.service}.{hdr.method}");
                var req = RuntimeTypeModel.Default.Deserialize(body, null, method.GetParameters()[1].ParameterType);
                var call = new Call { Header = hdr, Session = FindSession(hdr.sourceSession) };
                try { rsp = method.Invoke(service, new[] { call, req }); }
                catch (TargetInvocationException e) when (e.InnerException is RpcError) { throw e.InnerException; }
            }
            catch (RpcError e)
            {
                rspHdr.application_error = new ApplicationError { error_code = e.Code, error_reason = e.Message };
                rsp = null;
            }
            var output = new MemoryStream();
            Serializer.SerializeWithLengthPrefix(output, rspHdr, PrefixStyle.Base128);
            if (rsp != null) RuntimeTypeModel.Default.Serialize(output, rsp);
            ctx.Response.ContentType = PbRpcMediaType;
            ctx.Response.ContentLength64 = output.Length;
            output.WriteTo(ctx.Response.OutputStream);
        }
    }
}
