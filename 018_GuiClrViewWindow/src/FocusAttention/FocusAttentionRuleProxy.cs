/*
 * Sends activation and deactivation requests for a rule to each supported cluster through the RPC
 * client, and logs each cluster's outcome instead of throwing. For each cluster that has a login
 * session, the session gid is turned into bytes and sent. A continuation then parses the HTTP
 * reply as a length-prefixed protobuf header followed by a protobuf body. The public methods await
 * all of those continuations together. Dispose clears the client reference, so both rule methods
 * must run before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using EagleClr;
using GuiClr.App;
using GuiClr.Rpc.FocusAttention;
using GuiClr.Rpc.ProtoBufHelpers;
using GuiClr.WpfBase;
using ProtoBuf;
using Serializer = ProtoBuf.Serializer;

namespace GuiClr.ViewWindow.FocusAttention
{
    public class FocusAttentionRuleProxy : IFocusAttentionRuleProxy
    {
        /// <summary>
        /// Both dependencies are required; a null for either throws ArgumentNullException.
        /// </summary>
        public FocusAttentionRuleProxy(Rpc.IRpcClient rpcClient, IRalvibexLogger logger)
        {
            m_rpcClient = rpcClient ?? throw new ArgumentNullException(nameof(rpcClient));
            m_logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        public void Dispose()
        {
            // Only the reference is dropped here; the client object itself is left alone.
            m_rpcClient = null;
        }

        /// <summary>
        /// A cluster with no login session is logged and skipped. If every cluster is skipped, or
        /// the input is empty, WhenAll gets an empty array and the task completes at once.
        /// </summary>
        public async Task ActivateRule(IEnumerable<ClusterInfo> supportedClusters)
        {
            var activationRequests = new List<Task>();
            foreach (ClusterInfo clusterInfo in supportedClusters)
            {
                LoginSessionGid currentSession = GuiManager.Instance.LoginManager.GetLoginSession(clusterInfo.Id);
                if (currentSession == null)
                {
                    m_logger.Error("Login session does not exist for cluster: {0}", clusterInfo.Id.UuidString());
                    continue;
                }

                // The session gid string is parsed into a Uuid, and its raw bytes become the
                // request payload.
                var activateReq = new ActivationReq(EagleClr.Uuid.FromUuidString(currentSession.GidAsString).ToByteArray());
                // ContinueWith runs HandleResponse_ whether the send succeeded, faulted or was
                // cancelled. A failed send is therefore logged there and is not rethrown by the
                // await below.
                activationRequests.Add(m_rpcClient.SendMessage(clusterInfo.Id, activateReq).ContinueWith(rsp => HandleResponse_(rsp, clusterInfo.Id, activateReq.MethodName)));
            }

            await Task.WhenAll(activationRequests.ToArray());
        }

        /// <summary>
        /// Same flow as ActivateRule, but each request is a DeactivationReq.
        /// </summary>
        public async Task DeactivateRule(IEnumerable<ClusterInfo> supportedClusters)
        {
            var deactivationRequests = new List<Task>();
            foreach (ClusterInfo clusterInfo in supportedClusters)
            {
                LoginSessionGid currentSession = GuiManager.Instance.LoginManager.GetLoginSession(clusterInfo.Id);
                if (currentSession == null)
                {
                    m_logger.Error("Login session does not exist for cluster: {0}", clusterInfo.Id.UuidString());
                    continue;
                }

                var deactivationReq = new DeactivationReq(EagleClr.Uuid.FromUuidString(currentSession.GidAsString).ToByteArray());
                deactivationRequests.Add(m_rpcClient.SendMessage(clusterInfo.Id, deactivationReq).ContinueWith(rsp => HandleResponse_(rsp, clusterInfo.Id, deactivationReq.MethodName)));
            }

            await Task.WhenAll(deactivationRequests.ToArray());
        }

        /// <summary>
        /// Turns a response into an error code and reason; an empty code means success. A send
        /// that failed is logged with its exception's message.
        /// </summary>
        private void HandleResponse_(Task<HttpResponseMessage> request, ClusterGid clusterGid, string requestName)
        {
            if (request.Status != TaskStatus.RanToCompletion)
            {
                // A cancelled task has no Exception, so the logged message is empty in that case.
                m_logger.Error("RPC Request '{0}' for cluster {1} failed due to error: {2}", requestName, clusterGid.UuidString(), request.Exception?.GetBaseException().Message);
                return;
            }

            HttpResponseMessage httpResponseMessage = request.Result;
            string errorCode = string.Empty;
            string errorReason = string.Empty;

            // The HTTP status is used only when the reply failed and has no content. A failed
            // status that does carry content is still parsed, so an application error from its
            // header is what gets logged.
            if (httpResponseMessage.IsSuccessStatusCode == false && httpResponseMessage.Content == null)
            {
                errorCode   = httpResponseMessage.StatusCode.ToString();
                errorReason = httpResponseMessage.ReasonPhrase;
            }
            else
            {
                FocusAttentionRsp basicResponse;
                ProtoBufResponseHeader responseHeader;
                basicResponse = DeserializeResponse_(httpResponseMessage.Content, out responseHeader);

                // There are three failure shapes: a missing header, an application error in the
                // header, or a missing body.
                if (responseHeader == null ||
                    responseHeader.ApplicationError != null ||
                    basicResponse == null)
                {
                    if (responseHeader?.ApplicationError != null)
                    {
                        errorCode   = ((Error)responseHeader.ApplicationError.ErrorCode).ToString();
                        errorReason = responseHeader.ApplicationError.ErrorReason;
                    }
                    else
                    {
                        // A header with no application error but a null body, or no header at all,
                        // is reported as a deserialize failure with an empty reason.
                        errorCode   = ((Error)Error.EV_ISIF_RPC_DESERIALIZE_FAILED).ToString();
                    }
                }
            }
            if (string.IsNullOrEmpty(errorCode))
            {
                m_logger.Debug("RPC Request '{0}' for cluster {1} succeeded", requestName, clusterGid.UuidString());
            }
            else
            {
                m_logger.Error("RPC Request '{0}' for cluster {1} failed due to error: {2}, {3}", requestName, clusterGid.UuidString(), errorCode, errorReason);
            }
        }

        /// <summary>
        /// Blocks on the content stream, then reads a Base128 length-prefixed header and treats the
        /// rest of the stream as the body. Any parse exception becomes a header carrying
        /// EV_NET_FAIL and the exception message, with a null body, so the caller logs it as an
        /// application error. The stream read itself sits outside the try.
        /// </summary>
        private FocusAttentionRsp DeserializeResponse_(HttpContent rspContent, out ProtoBufResponseHeader rspHdr)
        {
            FocusAttentionRsp retVal = null;
            rspHdr = null;
            using (var rspStream = rspContent.ReadAsStreamAsync().Result)
            {
                try
                {
                    rspHdr = Serializer.DeserializeWithLengthPrefix<ProtoBufResponseHeader>(rspStream, ProtoBuf.PrefixStyle.Base128);
                    retVal = Serializer.Deserialize<FocusAttentionRsp>(rspStream);
                }
                catch (Exception ex)
                {
                    rspHdr = new ProtoBufResponseHeader
                    {
                        ApplicationError = new ProtoBufApplicationError
                        {
                            ErrorCode = (int)Error.EV_NET_FAIL,
                            ErrorReason = ex.Message
                        }
                    };
                }
            }

            return retVal;
        }

        private readonly IRalvibexLogger     m_logger;
        /// <summary>
        /// Not readonly because Dispose clears it.
        /// </summary>
        private Rpc.IRpcClient    m_rpcClient;

    }
}
