using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GuiClr.App;
using GuiClr.Rpc;
using GuiClr.ViewWindow;
using Tests.Search;
using Xunit;

namespace Tests.ViewWindow
{
    /// <summary>
    /// A request of 018's managers whose send fails, or whose answer is cut short, reaches the
    /// caller as an error (its callback, or the failure dialog); nothing is thrown out of the
    /// fire-and-forget request.
    /// </summary>
    public class RpcFailureTests
    {
        private static readonly ClusterGid k_cluster = new ClusterGid(new EagleClr.Uuid(new Guid("3b8e1f27-9c4d-4a6e-8f15-2d7c0b9e4a61")));

        /// <summary>Answers every request with the given task.</summary>
        private sealed class RpcAnswer : IRpcClient
        {
            private readonly Func<Task<HttpResponseMessage>> m_answer;

            public RpcAnswer(Func<Task<HttpResponseMessage>> answer)
            {
                m_answer = answer;
            }

            public float RequestTimeout_s { get; set; }
            public Task<HttpResponseMessage> SendMessage<TReq>(ClusterGid clusterGid, TReq request) where TReq : IProtoBufRpcRequest => m_answer();
            public Task<HttpResponseMessage> SendMessage<TReq>(DeviceGid deviceGid, TReq request) where TReq : IProtoBufRpcRequest => m_answer();
        }

        /// <summary>Runs posted work at once and keeps what it throws, as a UI thread would meet it.</summary>
        private sealed class InlineContext : SynchronizationContext
        {
            public Exception Escaped;

            public override void Post(SendOrPostCallback d, object state)
            {
                try { d(state); }
                catch (Exception e) { Escaped = e; }
            }
        }

        private static void RunOnContext_(InlineContext context, Action action)
        {
            var saved = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(context);
            try { action(); }
            finally { SynchronizationContext.SetSynchronizationContext(saved); }
        }

        [Fact]
        public void An_appearance_request_whose_send_fails_reports_a_response_error()
        {
            var rpc = new RpcAnswer(() => Task.FromException<HttpResponseMessage>(new HttpRequestException("The site cannot be reached.")));
            var context = new InlineContext();
            EagleClr.Error? reported = null;

            RunOnContext_(context, () => new ExternalAnalyticsManager(rpc).GenerateAppearanceInfo(new byte[] { 1, 2, 3 }, k_cluster, (error, errors) => reported = error));

            Assert.Null(context.Escaped);
            Assert.Equal(EagleClr.Error.RESPONSE_ERROR, reported);
        }

        [Fact]
        public void An_appearance_answer_cut_short_reports_an_invalid_response()
        {
            // The header's first field is a number whose last byte is missing.
            var rpc = new RpcAnswer(() => Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK) { Content = new ByteArrayContent(new byte[] { 2, 8, 0x80 }) }));
            var context = new InlineContext();
            EagleClr.Error? reported = null;

            RunOnContext_(context, () => new ExternalAnalyticsManager(rpc).GenerateAppearanceInfo(new byte[] { 1, 2, 3 }, k_cluster, (error, errors) => reported = error));

            Assert.Null(context.Escaped);
            Assert.Equal(EagleClr.Error.INVALID_RESPONSE, reported);
        }
    }
}
