using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using EagleClr;
using GuiClr.Rpc;
using GuiClr.Rpc.ProtoBufHelpers;
using Pb.CmnSys.DeviceCmds;

namespace GuiClr.App
{
    /// <summary>
    /// Sends device commands to the server that holds the device: DeviceMgmt.DeviceCmd for moves,
    /// focus, iris, presets, patterns, tours and outputs, PtzLock and PtzOverride for the control
    /// lock. Calls return at once; an error handler, where given, hears the server's answer on the
    /// caller's thread. The tours this client started are tracked for IsTourActive.
    /// </summary>
    public class DeviceCmdManager : IDeviceCmdManager
    {
        private readonly IRpcClient m_rpcClient;
        private readonly Dictionary<DeviceGid, byte> m_activeTours = new Dictionary<DeviceGid, byte>();

        public DeviceCmdManager()
            : this(new RpcClient())
        {
        }

        public DeviceCmdManager(IRpcClient rpcClient)
        {
            m_rpcClient = rpcClient;
        }

        public event PtzTourActiveHandler PtzTourActiveChanged;

        #region Pan, tilt and zoom
        public void ContinuousPtz(DeviceGid device, float p, float t, float z, Boolean bPan, Boolean bTilt, Boolean bZoom, ErrorHandler errorHandler, Boolean bUseServerResponse)
        {
            var move = new DeviceCmdPTZContinuous();
            if (bPan || bTilt)
            {
                move.panTiltContinuous = new PanTiltContinuous
                {
                    panVelocity = bPan ? new PanVelocity { panVelocity = p } : null,
                    tiltVelocity = bTilt ? new TiltVelocity { tiltVelocity = t } : null,
                };
            }
            if (bZoom)
            {
                move.zoomContinuous = new ZoomContinuous { zoomVelocity = z };
            }
            Send_(device, new DeviceCmd { ptzContinuousMoveReq = move }, bUseServerResponse ? errorHandler : null);
        }

        public void ContinuousPtz(DeviceGid device, float p, float t, float z, Boolean bPan, Boolean bTilt, Boolean bZoom)
        {
            ContinuousPtz(device, p, t, z, bPan, bTilt, bZoom, null, false);
        }

        public void StopContinuousPtz(DeviceGid device)
        {
            Send_(device, new DeviceCmd { deviceCmdPTZStop = new DeviceCmdPTZStop { pan_tilt = true, zoom = true } });
        }

        public void RelativePtz(DeviceGid device, float pan, float tilt, float zoom, float panSpeed, float tiltSpeed, float zoomSpeed)
        {
            var move = new DeviceCmdPTZRelative
            {
                panTiltRelative = new PanTiltRelative
                {
                    panPositionSpeed = new PanPositionSpeed { panPosition = pan, panSpeed = panSpeed },
                    tiltPositionSpeed = new TiltPositionSpeed { tiltPosition = tilt, tiltSpeed = tiltSpeed },
                },
                zoomRelative = new ZoomRelative { zoomPosition = zoom, zoomSpeed = zoomSpeed },
            };
            Send_(device, new DeviceCmd { ptzRelativeMoveReq = move });
        }

        /// <summary>
        /// The rectangle is in the field of view's own space: its centre becomes the new centre
        /// and its size the new zoom.
        /// </summary>
        public void RelativeFovPtz(DeviceGid device, float left, float top, float right, float bottom)
        {
            var move = new DeviceCmdPTZRelative
            {
                panTiltRelative = new PanTiltRelative
                {
                    panPositionSpeed = new PanPositionSpeed { panPosition = (left + right) / 2 },
                    tiltPositionSpeed = new TiltPositionSpeed { tiltPosition = (top + bottom) / 2 },
                    panTiltPositionSpace = Pb.CmnSys.PtzSpaces.PanTiltRelativePositionSpace.PT_RELATIVE_POSITION_SPACE_FOV,
                },
                zoomRelative = new ZoomRelative
                {
                    zoomPosition = Math.Max(Math.Abs(right - left), Math.Abs(bottom - top)),
                    zoomPositionSpace = Pb.CmnSys.PtzSpaces.ZoomRelativePositionSpace.Z_RELATIVE_POSITION_SPACE_FOV,
                },
            };
            Send_(device, new DeviceCmd { ptzRelativeMoveReq = move });
        }

        public void AbsolutePtz(DeviceGid device, Boolean bPan, Boolean bTilt, Boolean bZoom, float pan, float tilt, float zoom, float panSpeed, float tiltSpeed, float zoomSpeed)
        {
            var move = new DeviceCmdPTZAbsolute();
            if (bPan || bTilt)
            {
                move.panTiltAbsolute = new PanTiltAbsolute
                {
                    panPositionSpeed = bPan ? new PanPositionSpeed { panPosition = pan, panSpeed = panSpeed } : null,
                    tiltPositionSpeed = bTilt ? new TiltPositionSpeed { tiltPosition = tilt, tiltSpeed = tiltSpeed } : null,
                };
            }
            if (bZoom)
            {
                move.zoomAbsolute = new ZoomAbsolute { zoomPosition = zoom, zoomSpeed = zoomSpeed };
            }
            Send_(device, new DeviceCmd { ptzAbsoluteMoveReq = move });
        }

        public void PTZMenu(DeviceGid device)
        {
            Send_(device, new DeviceCmd { deviceCmdShowMenu = new DeviceCmdShowMenu() });
        }

        public void PTZGoToHome(DeviceGid device)
        {
            Send_(device, new DeviceCmd { deviceCmdPTZHomeGoTo = new DeviceCmdPTZHomeGoTo() });
        }
        #endregion

        #region Patterns, presets, tours and aux
        public void RunPTZPattern(DeviceGid device, byte index)
        {
            SendPattern_(device, PTZPatternAction.PTZ_PATTERN_ACTION_RUN, index);
        }

        public void StartRecordPTZPattern(DeviceGid device, byte index)
        {
            SendPattern_(device, PTZPatternAction.PTZ_PATTERN_ACTION_START_RECORD, index);
        }

        public void StopRecordPTZPattern(DeviceGid device, byte index)
        {
            SendPattern_(device, PTZPatternAction.PTZ_PATTERN_ACTION_STOP_RECORD, index);
        }

        public void GotoPTZPreset(DeviceGid device, byte index)
        {
            Send_(device, new DeviceCmd { deviceCmdPTZPreset = new DeviceCmdPTZPreset { presetAction = PTZPresetAction.PTZ_PRESET_ACTION_GOTO, index = index } });
        }

        public void ClearPtzPreset(DeviceGid device, byte index)
        {
            Send_(device, new DeviceCmd { deviceCmdPTZPreset = new DeviceCmdPTZPreset { presetAction = PTZPresetAction.PTZ_PRESET_ACTION_CLEAR, index = index } });
        }

        public void SetPTZPreset(DeviceGid device, PtzNamedPreset preset, Boolean bIsHomePosition, ErrorHandler errorHandler)
        {
            var cmd = new DeviceCmdPTZPreset
            {
                presetAction = PTZPresetAction.PTZ_PRESET_ACTION_SET,
                index = (uint)preset.LogicalId,
                name = preset.Name,
                bHomePosition = bIsHomePosition,
            };
            Send_(device, new DeviceCmd { deviceCmdPTZPreset = cmd }, errorHandler);
        }

        public Boolean IsTourActive(DeviceGid universalDeviceGid)
        {
            return m_activeTours.ContainsKey(universalDeviceGid);
        }

        public void RunPtzTour(DeviceGid device, byte index)
        {
            SendTourOperate_(device, PTZTourOperateAction.PTZ_TOUR_OPERATE_ACTION_START, index);
            m_activeTours[device] = index;
            PtzTourActiveChanged?.Invoke(device, index, true);
        }

        public void StopPtzTour(DeviceGid device, byte index)
        {
            SendTourOperate_(device, PTZTourOperateAction.PTZ_TOUR_OPERATE_ACTION_STOP, index);
            if (m_activeTours.Remove(device))
            {
                PtzTourActiveChanged?.Invoke(device, index, false);
            }
        }

        public void ClearPtzTour(DeviceGid device, byte index)
        {
            var modify = new DeviceCmdPTZTourModify
            {
                action = PTZTourModifyAction.PTZ_TOUR_MODIFY_ACTION_REMOVE,
                presetTour = new Pb.CmnSys.SystemInfos.PtzPresetTour { logical_id = index },
            };
            Send_(device, new DeviceCmd { deviceCmdPTZTour = new DeviceCmdPTZTour { tourAction = PTZTourAction.PTZ_TOUR_ACTION_MODIFY, cmdPtzTourModify = modify } });
        }

        /// <summary>
        /// Durations go on the wire in milliseconds; the tour's times hold them as times of day.
        /// </summary>
        public void ModifyPtzTour(DeviceGid device, PtzPresetTour tour, Boolean bDefaultTour, System.DateTime idleTimeout, ErrorHandler errorHandler)
        {
            var presetTour = new Pb.CmnSys.SystemInfos.PtzPresetTour
            {
                logical_id = (uint)tour.LogicalId,
                name = tour.Name,
                pause_duration = (long)tour.PauseDuration.TimeOfDay.TotalMilliseconds,
            };
            foreach (var spot in tour.TourSpots)
            {
                presetTour.tour_spots_vect.Add(new Pb.CmnSys.SystemInfos.PtzPresetTourSpot
                {
                    preset_logical_id = (uint)spot.PresetLogicalId,
                    speed = spot.Speed,
                    dwell_time = (long)spot.DwellTime.TimeOfDay.TotalMilliseconds,
                });
            }
            var modify = new DeviceCmdPTZTourModify
            {
                action = PTZTourModifyAction.PTZ_TOUR_MODIFY_ACTION_SET,
                presetTour = presetTour,
                bIsDefault = bDefaultTour,
                idleTimeout = (long)idleTimeout.TimeOfDay.TotalMilliseconds,
            };
            Send_(device, new DeviceCmd { deviceCmdPTZTour = new DeviceCmdPTZTour { tourAction = PTZTourAction.PTZ_TOUR_ACTION_MODIFY, cmdPtzTourModify = modify } }, errorHandler);
        }

        public void StartPTZAux(DeviceGid device, byte index)
        {
            Send_(device, new DeviceCmd { deviceCmdPTZAux = new DeviceCmdPTZAux { bStartCmd = true, index = index } });
        }

        public void StopPTZAux(DeviceGid device, byte index)
        {
            Send_(device, new DeviceCmd { deviceCmdPTZAux = new DeviceCmdPTZAux { bStartCmd = false, index = index } });
        }
        #endregion

        #region Focus and iris
        public void StartContinuousIris(DeviceGid device, bool bOpen)
        {
            Send_(device, new DeviceCmd { deviceCmdIrisContinuous = new DeviceCmdIrisContinuous { velocity = bOpen ? 1.0f : -1.0f } });
        }

        public void StopContinuousIris(DeviceGid device)
        {
            Send_(device, new DeviceCmd { deviceCmdIrisStop = new DeviceCmdIrisStop() });
        }

        public void RelativeIris(DeviceGid device, float irisPosition)
        {
            Send_(device, new DeviceCmd { deviceCmdIrisRelative = new DeviceCmdIrisRelative { position = irisPosition } });
        }

        public void AbsoluteIris(DeviceGid device, float irisPosition)
        {
            Send_(device, new DeviceCmd { deviceCmdIrisAbsolute = new DeviceCmdIrisAbsolute { position = irisPosition } });
        }

        public void StartContinuousFocus(DeviceGid device, bool bNear)
        {
            Send_(device, new DeviceCmd { deviceCmdFocusContinuous = new DeviceCmdFocusContinuous { velocity = bNear ? -1.0f : 1.0f } });
        }

        public void StopContinuousFocus(DeviceGid device)
        {
            Send_(device, new DeviceCmd { deviceCmdFocusStop = new DeviceCmdFocusStop() });
        }

        public void FocusOneShot(DeviceGid device)
        {
            Send_(device, new DeviceCmd { deviceCmdFocusOneShot = new DeviceCmdFocusOneShot() });
        }

        public void DiscreteFocus(DeviceGid device, float amount)
        {
            Send_(device, new DeviceCmd { deviceCmdFocusRelative = new DeviceCmdFocusRelative { position = amount } });
        }

        /// <summary>
        /// The native action is a signed step count, sent as a relative focus move.
        /// </summary>
        public void DiscreteFocus(DeviceGid device, Dev.FocusDiscreteAction_t action)
        {
            DiscreteFocus(device, (float)(int)action);
        }

        public void AbsoluteFocus(DeviceGid device, float focusPosition)
        {
            Send_(device, new DeviceCmd { deviceCmdFocusAbsolute = new DeviceCmdFocusAbsolute { position = focusPosition } });
        }
        #endregion

        #region Control lock
        public void ModifyControlLock(DeviceGid entityPtzGid, Boolean bLocked)
        {
            Post_(m_rpcClient.SendMessage(entityPtzGid, new ProtoBufPtzLockReq(entityPtzGid, bLocked)), null);
        }

        public void OverrideControlLock(DeviceGid entityPtzGid)
        {
            Post_(m_rpcClient.SendMessage(entityPtzGid, new ProtoBufPtzOverrideReq(entityPtzGid)), null);
        }
        #endregion

        #region Camera modes, outputs and calls
        public void CameraReboot(DeviceGid device)
        {
            Send_(device, new DeviceCmd { deviceCmdReboot = new DeviceCmdReboot() });
        }

        public void TriggerDigitalOutput(DeviceGid deviceId)
        {
            Send_(deviceId, new DeviceCmd { deviceCmdTriggerDigitalOutput = new DeviceCmdTriggerDigitalOutput() });
        }

        public void SetDefoggingModeOn(DeviceGid device, float level)
        {
            SendDefogging_(device, DefoggingMode.DEFOGGING_MODE_ON, level);
        }

        public void SetDefoggingModeOff(DeviceGid device, float level)
        {
            SendDefogging_(device, DefoggingMode.DEFOGGING_MODE_OFF, level);
        }

        public void SetDefoggingModeAuto(DeviceGid device, float level)
        {
            SendDefogging_(device, DefoggingMode.DEFOGGING_MODE_AUTO, level);
        }

        public void SetNightModeOn(DeviceGid device)
        {
            Send_(device, new DeviceCmd { deviceCmdNightMode = new DeviceCmdNightMode { mode = NightMode.NIGHT_MODE_ON } });
        }

        public void SetNightModeOff(DeviceGid device)
        {
            Send_(device, new DeviceCmd { deviceCmdNightMode = new DeviceCmdNightMode { mode = NightMode.NIGHT_MODE_OFF } });
        }

        public void SetNightModeAuto(DeviceGid device)
        {
            Send_(device, new DeviceCmd { deviceCmdNightMode = new DeviceCmdNightMode { mode = NightMode.NIGHT_MODE_AUTO } });
        }

        public void ReloadConfiguration(DeviceGid device)
        {
            Send_(device, new DeviceCmd { deviceCmdReloadConfiguration = new DeviceCmdReloadConfiguration() });
        }

        public void SetDeviceCallStateStart(DeviceGid device, ErrorHandler errorHandler)
        {
            Send_(device, new DeviceCmd { deviceCmdCallState = new DeviceCmdCallState { callState = CallState.CALL_STATE_START } }, errorHandler);
        }

        public void SetDeviceCallStateIgnore(DeviceGid device)
        {
            Send_(device, new DeviceCmd { deviceCmdCallState = new DeviceCmdCallState { callState = CallState.CALL_STATE_IGNORE } });
        }

        public void SetDeviceCallStateEnded(DeviceGid device)
        {
            Send_(device, new DeviceCmd { deviceCmdCallState = new DeviceCmdCallState { callState = CallState.CALL_STATE_END } });
        }
        #endregion

        private void SendPattern_(DeviceGid device, PTZPatternAction action, byte index)
        {
            Send_(device, new DeviceCmd { deviceCmdPTZPattern = new DeviceCmdPTZPattern { patternAction = action, index = index } });
        }

        private void SendTourOperate_(DeviceGid device, PTZTourOperateAction action, byte index)
        {
            var operate = new DeviceCmdPTZTourOperate { action = action, logicalId = index };
            Send_(device, new DeviceCmd { deviceCmdPTZTour = new DeviceCmdPTZTour { tourAction = PTZTourAction.PTZ_TOUR_ACTION_OPERATE, cmdPtzTourOperate = operate } });
        }

        private void SendDefogging_(DeviceGid device, DefoggingMode mode, float level)
        {
            Send_(device, new DeviceCmd { deviceCmdDefogging = new DeviceCmdDefogging { mode = mode, level = level } });
        }

        /// <summary>
        /// The server answers when a handler waits for it; otherwise the command is fire and
        /// forget.
        /// </summary>
        private void Send_(DeviceGid device, DeviceCmd cmd, ErrorHandler errorHandler = null)
        {
            Post_(m_rpcClient.SendMessage(device, new ProtoBufDeviceCmdReq(device, cmd, errorHandler != null)), errorHandler);
        }

        private static async void Post_(Task<HttpResponseMessage> request, ErrorHandler errorHandler)
        {
            Error error;
            try
            {
                using (var response = await request)
                {
                    error = response.IsSuccessStatusCode ? Error.Success : Error.Fail;
                }
            }
            catch (HttpRequestException)
            {
                error = Error.NotConnected;
            }
            catch (TaskCanceledException)
            {
                error = Error.Timeout;
            }
            errorHandler?.Invoke((int)error);
        }
    }
}
