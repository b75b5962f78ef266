/*
 * Client-side reporting wrapper that combines the ReachOut message query, the tracking observer
 * callbacks and disposal with opt-out, entry logging and exception tracking.
 */
using RUISDK_5_6_0;
using System;

namespace GuiClr.App.DataTracking
{
    /// <summary>
    /// Client-level wrapper for Revulytics library.
    /// </summary>
    public interface IReportingSdkProxy : Revulytics.ReachOut.IReachOutSdkProxy, IDataTrackingObserver, IDisposable
    {
        void OptOut();

        bool LogEntry(IDataEntry dataEntry);

        void TrackException(RUIExceptionEvent exceptionData);
    }
}
