/*
 * Declares the synchronous DeviceMgmt RPC contract. Every operation takes a single request message
 * and returns a single response message, and the interface itself imposes no shared state or call
 * order.
 */
using Pb.Rpc.SvcDeviceMgmt;

namespace Pb.Rpc.SvcDeviceMgmt
{
  /// <summary>
  /// RPC definition for the DeviceMgmt service
  /// </summary>
  public interface IDeviceMgmt
  {
    /// <summary>
    /// MakeRequest uses the general Dm message pair rather than a type named after the operation.
    /// </summary>
    DmRsp MakeRequest(DmReq request);
    DeviceCmdRsp DeviceCmd(DeviceCmdReq request);
    PtzLockRsp PtzLock(PtzLockReq request);
    PtzOverrideRsp PtzOverride(PtzOverrideReq request);
    TeachApplyRsp TeachApply(TeachApplyReq request);
    TeachRestoreRsp TeachRestore(TeachRestoreReq request);
    SelfLearningResetRsp SelfLearningReset(SelfLearningResetReq request);
    UnusualMotionLearningResetRsp UnusualMotionLearningReset(UnusualMotionLearningResetReq request);
    UnusualActivityLearningResetRsp UnusualActivityLearningReset(UnusualActivityLearningResetReq request);
  };
}
