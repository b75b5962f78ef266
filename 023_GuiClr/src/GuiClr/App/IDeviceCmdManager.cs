/*
 * Declares the commands a client can send to a device. These cover pan/tilt/zoom movement, iris,
 * focus, presets, patterns, tours, auxiliary outputs, control locks, defogging, night mode,
 * reboot, configuration reload and call state. Most commands are fire-and-forget void calls
 * identified by a DeviceGid. Only a few accept an ErrorHandler, and tour activity is reported back
 * through PtzTourActiveChanged.
 */
using System;

namespace GuiClr.App
{
    public interface IDeviceCmdManager
    {
        /// <summary>
        /// The bPan, bTilt and bZoom flags choose which axes the p, t and z values apply to. This
        /// overload also takes an error handler and a choice of whether to use the server's
        /// response.
        /// </summary>
        void ContinuousPtz(DeviceGid device, float p, float t, float z, Boolean bPan, Boolean bTilt, Boolean bZoom, ErrorHandler errorHandler, Boolean bUseServerResponse);

        /// <summary>
        /// Same continuous move without an error handler or the server-response option.
        /// </summary>
        void ContinuousPtz(DeviceGid device, float p, float t, float z, Boolean bPan, Boolean bTilt, Boolean bZoom);

        void StopContinuousPtz(DeviceGid device);

        void RelativePtz(DeviceGid device, float pan, float tilt, float zoom, float panSpeed, float tiltSpeed, float zoomSpeed);

        /// <summary>
        /// Moves by a field-of-view rectangle given as left, top, right and bottom, rather than by
        /// axis amounts.
        /// </summary>
        void RelativeFovPtz(DeviceGid device, float left, float top, float right, float bottom);

        /// <summary>
        /// As with the continuous overloads, the three Boolean flags select which of pan, tilt and
        /// zoom are applied; each axis also carries its own speed.
        /// </summary>
        void AbsolutePtz(DeviceGid device, Boolean bPan, Boolean bTilt, Boolean bZoom, float pan, float tilt, float zoom, float panSpeed, float tiltSpeed, float zoomSpeed);

        Boolean IsTourActive(DeviceGid universalDeviceGid);

        void TriggerDigitalOutput(DeviceGid deviceId);

        void StartContinuousIris(DeviceGid device, bool bOpen);

        void StopContinuousIris(DeviceGid device);

        void RelativeIris(DeviceGid device, float irisPosition);

        void AbsoluteIris(DeviceGid device, float irisPosition);

        void StartContinuousFocus(DeviceGid device, bool bNear);

        void StopContinuousFocus(DeviceGid device);

        void FocusOneShot(DeviceGid device);

        void PTZMenu(DeviceGid device);

        void PTZGoToHome(DeviceGid device);

        void RunPTZPattern(DeviceGid device, byte index);

        void StartRecordPTZPattern(DeviceGid device, byte index);

        void StopRecordPTZPattern(DeviceGid device, byte index);

        void RunPtzTour(DeviceGid device, byte index);

        void StopPtzTour(DeviceGid device, byte index);

        void ClearPtzTour(DeviceGid device, byte index);

        /// <summary>
        /// Takes the whole tour definition, a default-tour flag and an idle timeout, and reports
        /// failure through the error handler.
        /// </summary>
        void ModifyPtzTour(DeviceGid device, PtzPresetTour tour, Boolean bDefaultTour, System.DateTime idleTimeout, ErrorHandler errorHandler);

        void GotoPTZPreset(DeviceGid device, byte index);

        void ClearPtzPreset(DeviceGid device, byte index);

        /// <summary>
        /// Can mark the preset as the home position; failures go to the error handler.
        /// </summary>
        void SetPTZPreset(DeviceGid device, PtzNamedPreset preset, Boolean bIsHomePosition, ErrorHandler errorHandler);

        void StartPTZAux(DeviceGid device, byte index);

        void StopPTZAux(DeviceGid device, byte index);

        void CameraReboot(DeviceGid device);

        void DiscreteFocus(DeviceGid device, float amount);

        void DiscreteFocus(DeviceGid device, Dev.FocusDiscreteAction_t action);

        void AbsoluteFocus(DeviceGid device, float focusPosition);

        /// <summary>
        /// Sets the lock on a PTZ entity to locked or unlocked.
        /// </summary>
        void ModifyControlLock(DeviceGid entityPtzGid, Boolean bLocked);

        /// <summary>
        /// Takes no lock state, unlike ModifyControlLock.
        /// </summary>
        void OverrideControlLock(DeviceGid entityPtzGid);

        /// <summary>
        /// All three defogging calls take a level, including the Off variant.
        /// </summary>
        void SetDefoggingModeOn(DeviceGid device, float level);

        void SetDefoggingModeOff(DeviceGid device, float level);

        void SetDefoggingModeAuto(DeviceGid device, float level);

        void SetNightModeOn(DeviceGid device);

        void SetNightModeOff(DeviceGid device);

        void SetNightModeAuto(DeviceGid device);

        void ReloadConfiguration(DeviceGid device);

        /// <summary>
        /// Only the start of a call state takes an error handler; ignore and end do not.
        /// </summary>
        void SetDeviceCallStateStart(DeviceGid device, ErrorHandler errorHandler);

        void SetDeviceCallStateIgnore(DeviceGid device);

        void SetDeviceCallStateEnded(DeviceGid device);

        event PtzTourActiveHandler PtzTourActiveChanged;
    }
}
