/*
 * Requests appearance info for a raw image from a cluster over RPC and reports the result through
 * a callback instead of a returned task. After the send, the response handler checks the HTTP
 * status, deserializes a length-prefixed protobuf header followed by the typed response, and
 * passes the callback an Error code, with null data on any failure. The callback may be null, in
 * which case the result is dropped. Dispose clears the RPC client, so no request may follow it.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.Directory;
using GuiClr.Rpc;
using GuiClr.Rpc.ProtoBufHelpers;
using ProtoBuf;
using System;
using System.IO;
using System.Net.Http;
using Serializer = ProtoBuf.Serializer;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// Manage external analytics requests, including (but not limited to): retrieval of image match results.
    /// </summary>
    public class ExternalAnalyticsManager : IExternalAnalyticsManager, IDisposable
    {
        //==============================================================================================================
        // constructor
        public ExternalAnalyticsManager(IRpcClient rpcClient = null)
        {
            // A caller may supply its own client; otherwise a new RpcClient is created.
            m_rpcClient = rpcClient ?? new RpcClient();
        }

        //==============================================================================================================
        // public
        public void Dispose()
        {
            // Any later GenerateAppearanceInfo call dereferences a null client inside its try, so
            // it is caught and reported as RESPONSE_ERROR.
            m_rpcClient = null;
        }

        //==============================================================================================================
        // GenerateAppearanceInfo
        public async void GenerateAppearanceInfo(byte[] rawImageData, ClusterGid clusterGid, GenerateAppearanceInfoResultHandler callback)
        {
            // The request is always tagged with the search profile type.
            ProtoBufGenerateAppearanceInfoReq reqObj = new ProtoBufGenerateAppearanceInfoReq(rawImageData, AppearanceProfileType.APPEARANCE_PROFILE_TYPE_SEARCH);
            HttpResponseMessage response;
            // The method is async void, so callers cannot await it; the callback is the only
            // completion signal, and only send failures are caught here.
            try
            {
                response = await m_rpcClient.SendMessage<ProtoBufGenerateAppearanceInfoReq>(clusterGid, reqObj);
            }
            catch (Exception e)
            {
                ms_logger.Error("Failed to send generate appearance info request: {0}", e.Message);
                callback?.Invoke(Error.RESPONSE_ERROR, null);
                return;
            }
            // Response handling runs after the await and outside the try, so an exception thrown
            // while handling is not caught here.
            OnGenerateAppearanceInfoResponse_(response, clusterGid, callback);
        }



        //==============================================================================================================
        // private

        //==============================================================================================================
        // Validation
        private Error DetermineHttpResponseErrorMapping_(ClusterGid clusterGid)
        {
            // A failed HTTP status maps to a credentials error when the user is not logged in to
            // that cluster, otherwise to a generic response error.
            return GuiManager.Instance.LoginManager.IsLoggedInToCluster(clusterGid) ? Error.RESPONSE_ERROR : Error.SRP_INVALID_USER_NAME_PASSWORD;
        }

        private void OnGenerateAppearanceInfoResponse_(HttpResponseMessage httpResponseMessage, ClusterGid clusterGid, GenerateAppearanceInfoResultHandler completionCb)
        {
            if (!httpResponseMessage.IsSuccessStatusCode)
            {
                completionCb?.Invoke(DetermineHttpResponseErrorMapping_(clusterGid), null);
                return;
            }

            // The header and message come back through out parameters and stay null or default
            // when parsing fails.
            DeserializeResponse_<ProtoBufGenerateAppearanceInfoRsp>(httpResponseMessage.Content, out ProtoBufResponseHeader rspHdr, out ProtoBufGenerateAppearanceInfoRsp rspMsg);

            // validate response
            if (rspHdr == null || rspHdr.ApplicationError != null || rspMsg == null)
            {
                // A header application error is passed on by its numeric code, e.g. ErrorCode 7
                // becomes (Error)7; a missing header or message becomes INVALID_RESPONSE.
                int errorCode = (rspHdr?.ApplicationError == null) ? (int)Error.INVALID_RESPONSE : rspHdr.ApplicationError.ErrorCode;
                completionCb?.Invoke((Error)errorCode, null);
                return;
            }

            // Besides the header check, the response message carries its own error field, which is
            // checked separately.
            if (rspMsg.Error != Error.SUCCESS)
            {
                completionCb?.Invoke(rspMsg.Error, null);
                return;
            }

            // Only here is data passed, together with the message's error value, which is SUCCESS
            // at this point.
            completionCb?.Invoke(rspMsg.Error, rspMsg.AppearanceInfoErrors);
        }

        /// <summary>
        /// Deserializes the RPC response object and header from a raw HTTP response stream.
        /// </summary>
        /// <param name="rspContent">HTTP response body (provided from a HttpResponseMessage).</param>
        /// <param name="rspHdr">
        /// Holds the response header on success.
        /// Is left null if the response header couldn't be deserialized.
        /// </param>
        /// <param name="response">Holds the response object on success - remains default if response could not be deserialized.</param>
        private void DeserializeResponse_<TRsp>(HttpContent rspContent, out ProtoBufResponseHeader rspHdr, out TRsp response) where TRsp : IProtoBufRpcResponse
        {
            // Both outputs are set first, so every exit path leaves them defined.
            rspHdr = null;
            response = default(TRsp);

            using (Stream inputStream = rspContent.ReadAsStreamAsync().Result)
            {
                // Only overflow, protobuf and end-of-stream exceptions are caught; any other
                // exception escapes to the response handler.
                try
                {
                    // The Base128 length prefix bounds the header so the typed message can be read
                    // from the rest of the stream.
                    rspHdr = Serializer.DeserializeWithLengthPrefix<ProtoBufResponseHeader>(inputStream, PrefixStyle.Base128);
                    response = Serializer.Deserialize<TRsp>(inputStream);
                }
                catch (OverflowException e)
                {
                    // An overflow here leaves both outputs at their defaults, which the caller
                    // reports as INVALID_RESPONSE.
                    ms_logger.Error("Failed to deserialize response header due to Overflow exception: {0}", e.Message);
                }
                catch (ProtoException e)
                {
                    // A protobuf error may leave the header set while the response stays default,
                    // and the caller still rejects it.
                    ms_logger.Error("Failed to deserialize proto buf: {0}", e.Message);
                }
                catch (EndOfStreamException e)
                {
                    // A body cut short inside a value ends the stream early; outputs stay default.
                    ms_logger.Error("Failed to deserialize proto buf: {0}", e.Message);
                }
            }
        }



        //==============================================================================================================
        // data members
        private IRpcClient m_rpcClient;

        // static
        private static readonly Logger ms_logger = new Logger("GuiClr.ViewWindow.AppearanceSearchManager");
    }
}
