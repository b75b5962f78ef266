/*
 * Sends acknowledge, purge, claim and unclaim requests for an alarm to the cluster that owns it,
 * and answers access and state questions about alarms using the login session, permissions and
 * system catalog held by the GUI manager singleton. Each request method builds a request object,
 * awaits the send routed by the alarm's cluster id, then hands the HTTP response to one shared
 * handler. That handler only logs the outcome, so the returned task completes normally on a server
 * error and faults only if the send itself throws. Dispose clears the RPC client, so requests must
 * not be sent after it.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.Rpc;
using GuiClr.Rpc.Alarms;
using GuiClr.Rpc.ProtoBufHelpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// Manages alarms and sends acknowledgement, claim and purge requests to the server cluster.
    /// </summary>
    public class AlarmManager : IAlarmManager, IDisposable
    {
        //==============================================================================================================
        // constructor
        public AlarmManager(IRpcClient rpcClient, IRalvibexLogger logger)
        {
            // Both dependencies are required, so a null is rejected at construction rather than
            // surfacing later inside a request.
            m_rpcClient = rpcClient ?? throw new ArgumentNullException("rpcClient");
            m_logger    = logger    ?? throw new ArgumentNullException("logger");
        }

        //==============================================================================================================
        // public
        public void Dispose()
        {
            // Only the RPC client is cleared; the logger stays, but any request sent after this
            // dereferences a null client.
            m_rpcClient = null;
        }



        #region IAlarmManager

        /// <summary>
        /// The alarm id is cast to the general Gid to reach its cluster id, and that cluster id
        /// picks where the request goes.
        /// </summary>
        public async Task AcknowledgeAlarm(AlarmGid alarmId, string note, GuiClr.App.AlarmAcknowledgePermission acknowledgePermission)
        {
            AcknowledgeAlarmReq reqObj = new AcknowledgeAlarmReq(alarmId, note, acknowledgePermission);
            HttpResponseMessage response = await m_rpcClient.SendMessage<AcknowledgeAlarmReq>(((GuiClr.App.Gid)alarmId).ToClusterGid, reqObj);
            // The server's answer is only logged here; a rejected acknowledgement does not fault
            // the returned task.
            HandleAlarmResponse_(response, alarmId, reqObj.MethodName);
        }

        public async Task PurgeAlarm(AlarmGid alarmId)
        {
            PurgeAlarmReq reqObj = new PurgeAlarmReq(alarmId);
            HttpResponseMessage response = await m_rpcClient.SendMessage<PurgeAlarmReq>(((GuiClr.App.Gid)alarmId).ToClusterGid, reqObj);
            HandleAlarmResponse_(response, alarmId, reqObj.MethodName);
        }

        public async Task ClaimAlarm(AlarmGid alarmId)
        {
            // The user id comes from the session on the alarm's own cluster; with no session
            // there, the request carries no user id.
            ILoginSessionInfo loginSessionInfo = GuiManager.Instance.LoginManager.GetLoginSessionInfo(((GuiClr.App.Gid)alarmId).ToClusterGid);
            AssignAlarmReq reqObj = new AssignAlarmReq(alarmId, loginSessionInfo?.UserId);
            HttpResponseMessage response = await m_rpcClient.SendMessage<AssignAlarmReq>(((GuiClr.App.Gid)alarmId).ToClusterGid, reqObj);
            HandleAlarmResponse_(response, alarmId, reqObj.MethodName);
        }

        public async Task UnclaimAlarm(AlarmGid alarmId)
        {
            UnassignAlarmReq reqObj = new UnassignAlarmReq(alarmId);
            HttpResponseMessage response = await m_rpcClient.SendMessage<UnassignAlarmReq>(((GuiClr.App.Gid)alarmId).ToClusterGid, reqObj);
            HandleAlarmResponse_(response, alarmId, reqObj.MethodName);
        }

        public bool AreDevicesAccessibleToUser(AlarmGid alarmId, List<DeviceGid> associatedCameras)
        {
            // Without a login session on the alarm's cluster, no device counts as accessible,
            // whatever the permissions say.
            if (GuiManager.Instance.LoginManager.GetLoginSessionInfo(((GuiClr.App.Gid)alarmId).ToClusterGid) == null)
                return false;

            // One camera with live-view privilege is enough to return true; an empty list returns
            // false.
            foreach (DeviceGid cameraGid in associatedCameras)
            {
                if (GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.VIEW_LIVE_VIDEO, cameraGid))
                    return true;
            }

            return false;
        }

        public bool IsUserRegisteredWithAlarm(AlarmGid alarmId)
        {
            ILoginSessionInfo loginSessionInfo = GuiManager.Instance.LoginManager.GetLoginSessionInfo(((GuiClr.App.Gid)alarmId).ToClusterGid);
            IAlarmInfo alarmInfo = GuiManager.Instance.SystemCatalog.GetAlarm(alarmId);

            if (loginSessionInfo == null || alarmInfo == null)
                return false;

            UserGid userGid = loginSessionInfo.UserId;

            // The user matches directly when its id, parsed as a Uuid, is among the alarm's
            // associated clients; otherwise membership through any of the user's groups counts.
            if (alarmInfo.AssociatedClients.Any(client => client == Uuid.FromUuidString(userGid.GidAsString)))
                return true;

            // This selection is lazy and is only evaluated by the Intersect below.
            IEnumerable<Uuid> userGroupUuids = loginSessionInfo.GroupGids.Select(gid => Uuid.FromUuidString(gid.GidAsString));

            if (alarmInfo.AssociatedClients.Intersect(userGroupUuids).Any())
                return true;

            return false;
        }

        public bool IsUserAssignedWithAlarm(AlarmGid alarmId)
        {
            ILoginSessionInfo loginSessionInfo = GuiManager.Instance.LoginManager.GetLoginSessionInfo(((GuiClr.App.Gid)alarmId).ToClusterGid);
            IAlarmInfo alarmInfo = GuiManager.Instance.SystemCatalog.GetAlarm(alarmId);

            if (loginSessionInfo == null || alarmInfo == null)
                return false;

            // Assigned means the alarm's last user is the logged-in user on that cluster; there is
            // no group fallback as in the registration check.
            return alarmInfo.LastUserId == loginSessionInfo.UserId;
        }

        public bool IsDeviceAssociatedWithAnyActiveAlarm(DeviceGid rootDeviceGid)
        {
            // Alarms are fetched for the device's cluster, and an active alarm matches when any of
            // its cameras has this device as its root device.
            return GuiManager.Instance.SystemCatalog
                .GetAlarms(((GuiClr.App.Gid)rootDeviceGid).ToClusterGid)
                .Where(alarm => alarm.State == AlarmState.ACTIVE)
                .Any(alarm => alarm.AssociatedCameras.Any(camera => (DeviceGid)camera.ToRootDeviceGid == rootDeviceGid));
        }

        public List<DateTime> GetActivationTimes(AlarmGid alarmId)
        {
            IAlarmInfo alarmInfo = GuiManager.Instance.SystemCatalog.GetAlarm(alarmId);

            // An unknown alarm yields an empty list rather than null, so callers can iterate
            // without a check.
            if (alarmInfo == null)
                return new List<DateTime>();

            // Each time is converted to local time; a time of unspecified kind is treated as UTC
            // by ToLocalTime.
            return alarmInfo.ActivationTimes.Select(x => x.ToLocalTime()).ToList();
        }

        #endregion // IAlarmManager

        //==============================================================================================================
        // private
        private void HandleAlarmResponse_(HttpResponseMessage httpResponseMessage, AlarmGid alarmGid, string requestName)
        {
            // handle cases where the http request fails and no response content is returned.
            if (httpResponseMessage.IsSuccessStatusCode == false && httpResponseMessage.Content == null)
            {
                // A transport failure with no body is logged with the HTTP status; a failed status
                // that still carries a body goes on to be parsed so a server application error can
                // be logged.
                m_logger.Error(
                    "RPC Request '{0}' for alarm {1} on cluster {2} failed due to error: {3}, {4}",
                    requestName, alarmGid.GidAsString, ((GuiClr.App.Gid)alarmGid).ToClusterGid.UuidString(), httpResponseMessage.StatusCode.ToString(), httpResponseMessage.ReasonPhrase);
                return;
            }

            // The body holds a length-prefixed header followed by the AlarmsRsp message.
            AlarmsRsp rspMsg = DeserializeResponse_(httpResponseMessage.Content, out ProtoBufResponseHeader rspHdr);

            if (rspHdr == null || rspHdr.ApplicationError != null || rspMsg == null)
            {
                // A header with an application error is logged with its code and reason; a missing
                // header or message is logged as an invalid response.
                if (rspHdr?.ApplicationError != null)
                {
                    m_logger.Error("RPC Request '{0}' for alarm {1} on cluster {2} failed due to error: {3}, {4}",
                        requestName, alarmGid.GidAsString, ((GuiClr.App.Gid)alarmGid).ToClusterGid.UuidString(), (Error)rspHdr.ApplicationError.ErrorCode, rspHdr.ApplicationError.ErrorReason);
                }
                else
                {
                    m_logger.Error("RPC Request '{0}' for alarm {1} on cluster {2} failed due to error: {3}",
                        requestName, alarmGid.GidAsString, ((GuiClr.App.Gid)alarmGid).ToClusterGid.UuidString(), "InvalidResponse");
                }

                return;
            }

            // Success is logged only at debug level, since callers get no other signal.
            m_logger.Debug("RPC Request '{0}' for alarm {1} on cluster {2} succeeded",
                requestName, alarmGid.GidAsString, ((GuiClr.App.Gid)alarmGid).ToClusterGid.UuidString());
        }

        /// <summary>
        /// Deserializes the RPC response object and header from a raw HTTP response stream.
        /// </summary>
        /// <param name="rspContent">HTTP response body as HttpContent.</param>
        /// <param name="rspHdr">
        /// Holds the response header on success.
        /// Is left null if the response header couldn't be deserialized.
        /// </param>
        /// <returns>Returns the RPC response object on success - returns none (null) on fail.</returns>
        private AlarmsRsp DeserializeResponse_(HttpContent rspContent, out ProtoBufResponseHeader rspHdr)
        {
            AlarmsRsp rspObj = null;
            rspHdr = null;

            // Reading .Result blocks the calling thread until the content stream is available.
            using (System.IO.Stream inputStream = rspContent.ReadAsStreamAsync().Result)
            {
                try
                {
                    // The Base128 length prefix lets the reader stop at the end of the header,
                    // leaving the rest of the stream for the message.
                    rspHdr = ProtoBuf.Serializer.DeserializeWithLengthPrefix<ProtoBufResponseHeader>(inputStream, ProtoBuf.PrefixStyle.Base128);
                    // The message is read from where the header ended up to the end of the stream.
                    rspObj = ProtoBuf.Serializer.Deserialize<AlarmsRsp>(inputStream);
                }
                catch (Exception e)
                {
                    // Any deserialization error, such as an error page in place of the message, is
                    // logged and leaves the response null, so it is reported as an invalid response.
                    m_logger.Error($"Failed to deserialize response header due to exception: {e.Message}");
                }
            }

            // Null when either step threw; the header may already be set even then.
            return rspObj;
        }



        //==============================================================================================================
        // data members
        private readonly IRalvibexLogger m_logger;
        /// <summary>
        /// Not readonly because Dispose clears it.
        /// </summary>
        private IRpcClient m_rpcClient;
    }
}
