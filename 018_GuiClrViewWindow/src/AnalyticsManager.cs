/*
 * Sends teach and learning-reset RPC requests for a device and reports each outcome to the user
 * with a modal message box. Each public entry point builds a protobuf request, awaits
 * SendMessage_, and passes the HTTP response to a handler for that request. The handlers read a
 * length-prefixed response header and then the typed body through DeserializeResponse_. They pick
 * a success or failure dialog from the HTTP status, the header's application error and the body's
 * Error code. Dispose only drops the RPC client and dialog service references, so no request may
 * start after it.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.Controls;
using GuiClr.Rpc;
using GuiClr.Rpc.ProtoBufHelpers;
using ProtoBuf;
using System;
using System.IO;
using NetCs;
using Serializer = ProtoBuf.Serializer;
namespace GuiClr.ViewWindow
{
    /// <summary>
    /// This class provides a means to access analytics server and make RPC calls
    /// </summary>
    public class AnalyticsManager : IAnalyticsManager, IDisposable
    {
        private static readonly Logger ms_logger = new Logger("GuiClr.ViewWindow.AnalyticsManager");
        private IRpcClient m_rpcClient;
        private IDialogService m_dialogService;

        /// <summary>
        /// A null argument is replaced by a real RpcClient or DialogService; passing other
        /// implementations replaces network and UI access.
        /// </summary>
        public AnalyticsManager(IRpcClient rpcClient = null, IDialogService dialogService = null)
        {
            m_rpcClient = rpcClient ?? new RpcClient();
            m_dialogService = dialogService ?? new DialogService();
        }

        public void Dispose()
        {
            m_rpcClient = null;
            m_dialogService = null;
        }

        /// <summary>
        /// These entry points are async void, so callers cannot await them; the result dialog
        /// appears whenever the response is handled.
        /// </summary>
        public async void TeachApply(DeviceGid device)
        {
            var request = new ProtoBufTeachApplyReq(device);
            OnTeachApplyResponse_(await SendMessage_(device, request));
        }

        public async void TeachRestore(DeviceGid device)
        {
            var request = new ProtoBufTeachRestoreReq(device);
            OnTeachRestoreResponse_(await SendMessage_(device, request));
        }

        public async void SelfLearningReset(DeviceGid device)
        {
            var request = new ProtoBufSelfLearningResetReq(device);
            // The three reset requests share one handler, differing only in response type and in
            // the localisation key of their failure dialog.
            HandleLearningResetResponse_<ProtoBufSelfLearningResetRsp>(await SendMessage_(device, request), "AnalyticsSelfLearningResetFailedDialog");
        }

        public async void UnusualMotionLearningReset(DeviceGid device)
        {
            var request = new ProtoBufUnusualMotionLearningResetReq(device);
            HandleLearningResetResponse_<ProtoBufUnusualMotionLearningResetRsp>(await SendMessage_(device, request), "UnusualMotionLearningResetFailedDialog");
        }

        public async void UnusualActivityLearningReset(DeviceGid device)
        {
            var request = new ProtoBufUnusualActivityLearningResetReq(device);
            HandleLearningResetResponse_<ProtoBufUnusualActivityLearningResetRsp>(await SendMessage_(device, request), "UnusualActivityLearningResetFailedDialog");
        }

        /// <summary>
        /// A send that throws is logged and answered with BadRequest, so the handler shows the
        /// failure dialog instead of the exception escaping the async void request.
        /// </summary>
        private async System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> SendMessage_<TReq>(DeviceGid device, TReq request) where TReq : IProtoBufRpcRequest
        {
            try
            {
                return await m_rpcClient.SendMessage(device, request);
            }
            catch (Exception ex)
            {
                ms_logger.Error($"Failed to send request: {ex.Message}");
                return new System.Net.Http.HttpResponseMessage(System.Net.HttpStatusCode.BadRequest);
            }
        }

        /// <summary>
        /// Success needs a success HTTP status, a header without an application error, a non-null
        /// body and eSuccess; every other path reaches the single failure dialog at the end.
        /// error_msg keeps the generic text unless the body reports one of the two marker-count
        /// errors. A failed status, a header application error or an unreadable body therefore all
        /// show the generic message.
        /// </summary>
        private void OnTeachApplyResponse_(System.Net.Http.HttpResponseMessage httpResponseMessage)
        {
            string error_msg = Localization.GetString("TeachSettingsApplyFailed");

            if (httpResponseMessage.IsSuccessStatusCode)
            {
                ProtoBufResponseHeader responseHdr;
                ProtoBufTeachApplyRsp response;
                DeserializeResponse_<ProtoBufTeachApplyRsp>(httpResponseMessage.Content, out responseHdr, out response);

                if ((responseHdr != null) && (responseHdr.ApplicationError == null) &&
                    (response != null) && (response.Error == Error.eSuccess))
                {
                    m_dialogService.ShowModalMessageBox(Localization.GetString("TeachSettingsApplySuccessDialog"), Localization.GetString("MainWindowTitle"), DialogManager.Buttons.OK, DialogManager.Icon.Success);
                    return;
                }
                else if ((responseHdr != null) && (responseHdr.ApplicationError == null) && (response != null))
                {
                    switch (response.Error)
                    {
                        case Error.eTeachMarkersExceedMax:
                            {
                                // Config values are read when the failure arrives, and the message
                                // gets the allowed maximum first, then the allowed minimum; with
                                // values 10 and 3 the string receives 10, then 3.
                                int teachMarkersAllowedMax = GuiManager.Instance.ConfigItemManager.GetIntConfigItem(Configs.ConfigItemNames.TeachMarkersAllowedMax);
                                int teachMarkersAllowedMin = GuiManager.Instance.ConfigItemManager.GetIntConfigItem(Configs.ConfigItemNames.TeachMarkersAllowedMin);
                                error_msg = Localization.GetString("TeachSettingsMaxMarkersWarning") % teachMarkersAllowedMax % teachMarkersAllowedMin;
                                break;
                            }

                        case Error.eTeachMarkersNotEnough:
                            {
                                // This case reads the Required config items, not the Allowed ones
                                // used above, and passes the minimum before the maximum.
                                int teachMarkersAllowedMin = GuiManager.Instance.ConfigItemManager.GetIntConfigItem(Configs.ConfigItemNames.TeachMarkersRequiredMin);
                                int teachMarkersAllowedMax = GuiManager.Instance.ConfigItemManager.GetIntConfigItem(Configs.ConfigItemNames.TeachMarkersRequiredMax);
                                error_msg = Localization.GetString("TeachSettingsMinMarkersWarning") % teachMarkersAllowedMin % teachMarkersAllowedMax;
                                break;
                            }

                        default:
                            error_msg = Localization.GetString("TeachSettingsApplyFailed");
                            break;
                    }
                }
            }

            // The specific or generic text is substituted into the outer failure-dialog string, so
            // the user sees both.
            m_dialogService.ShowModalMessageBox(Localization.GetString("TeachSettingsApplyFailedDialog") % error_msg, Localization.GetString("MainWindowTitle"), DialogManager.Buttons.OK, DialogManager.Icon.Error);
        }

        private void OnTeachRestoreResponse_(System.Net.Http.HttpResponseMessage httpResponseMessage)
        {
            // The starting value is kept for any non-success status, including the BadRequest that
            // SendMessage_ returns when sending threw.
            Error result = Error.eSendRequestFailure;

            if (httpResponseMessage.IsSuccessStatusCode)
            {
                ProtoBufResponseHeader responseHdr;
                ProtoBufTeachRestoreRsp response;
                DeserializeResponse_<ProtoBufTeachRestoreRsp>(httpResponseMessage.Content, out responseHdr, out response);

                if ((responseHdr == null) || (responseHdr.ApplicationError != null) || (response == null))
                    result = (responseHdr?.ApplicationError != null) ? (Error)responseHdr.ApplicationError.ErrorCode : Error.eResponseNotValid;
                else if (response.Error != Error.eSuccess)
                    result = response.Error;
                else
                {
                    m_dialogService.ShowModalMessageBox(Localization.GetString("TeachSettingsRestoreSuccessDialog"), Localization.GetString("MainWindowTitle"), DialogManager.Buttons.OK, DialogManager.Icon.Success);
                    return;
                }
            }

            // The Error value is shown through ToString, which gives the member name, or the bare
            // number for a code with no named member.
            m_dialogService.ShowModalMessageBox(Localization.GetString("TeachSettingsRestoreFailedDialog") % result.ToString(), Localization.GetString("MainWindowTitle"), DialogManager.Buttons.OK, DialogManager.Icon.Error);
        }

        /// <summary>
        /// Result logic follows OnTeachRestoreResponse_, but success shows no dialog. For example,
        /// HTTP 200 with a body of eSuccess shows nothing, while a body of any other code shows
        /// that code's name.
        /// </summary>
        private void HandleLearningResetResponse_<TRsp>(System.Net.Http.HttpResponseMessage httpResponseMessage, string failureMsgDataKey) where TRsp : IProtoBufRpcResponse
        {
            Error result = Error.eSendRequestFailure;

            if (httpResponseMessage.IsSuccessStatusCode)
            {
                ProtoBufResponseHeader responseHdr;
                TRsp response;
                DeserializeResponse_<TRsp>(httpResponseMessage.Content, out responseHdr, out response);

                if ((responseHdr == null) || (responseHdr.ApplicationError != null) || (response == null))
                    result = (responseHdr?.ApplicationError != null) ? (Error)responseHdr.ApplicationError.ErrorCode : Error.eResponseNotValid;
                else
                    result = response.Error;
            }
            // On success do nothing, fail inform user
            if (result != Error.eSuccess)
                m_dialogService.ShowModalMessageBox(Localization.GetString(failureMsgDataKey) % result.ToString(), Localization.GetString("MainWindowTitle"), DialogManager.Buttons.OK, DialogManager.Icon.Error);
        }

        /// <summary>
        /// Both outputs are null or default when deserialisation fails, and callers treat that
        /// as an invalid response.
        /// </summary>
        private void DeserializeResponse_<TRsp>(System.Net.Http.HttpContent rspContent, out ProtoBufResponseHeader rspHdr, out TRsp response) where TRsp : IProtoBufRpcResponse
        {
            // Get a reference to the response stream to avoid the ReadAsStreamAsync() result being disposed of before we have finished deserialising
            rspHdr = null;
            // Out parameters must be assigned before the try block, because a throw inside it
            // would otherwise leave them unset.
            response = default(TRsp);

            // .Result blocks the calling thread until the content stream is available, and the
            // using block disposes the stream after both reads.
            using (Stream responseStream = rspContent.ReadAsStreamAsync().Result)
            {
                try
                {
                    // The Base128 length prefix makes the header read stop at its own end, so the
                    // following read starts at the body; reversing the order would consume the
                    // body as the header.
                    rspHdr = Serializer.DeserializeWithLengthPrefix<ProtoBufResponseHeader>(responseStream, PrefixStyle.Base128);
                    response = Serializer.Deserialize<TRsp>(responseStream);
                }
                catch (OverflowException ex)
                {
                    ms_logger.Error($"Failed to deserialize response header due to Overflow exception: {ex.Message}");
                }
                catch (Exception ex)
                {
                    ms_logger.Error($"Failed to deserialize response: {ex.Message}");
                }
            }
        }
    }
}
