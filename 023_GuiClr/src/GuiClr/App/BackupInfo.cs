/*
 * Holds one backup's status as read-only values behind getters. The state is kept as combinable
 * flags, which HasErrorState reduces to a single error answer. The native constructor sets
 * nothing, so every value reads as its type's default. Dispose follows the standard pattern and
 * passes the work to an overridable hook that does nothing here.
 */
using System;

namespace GuiClr.App
{
    public partial class BackupInfo : IDisposable
    {
        /// <summary>
        /// Built from the native record as its store passes it. The record's layout is not known on
        /// this side, so the fields keep their defaults (collections start empty).
        /// </summary>
        internal unsafe BackupInfo(NativeLayouts.NativeBlockEightySeven* nativeInfo)
        {
        }

        public BackupGid Id
        {
          get { return m_id; }
        }
        public BackupState State
        {
          get { return m_state; }
        }
        public float PercentComplete
        {
          get { return m_percentComplete; }
        }
        public UInt32 RetryCount
        {
          get { return m_retryCount; }
        }
        public Int64 FootageStartTime
        {
          get { return m_footageStartTime; }
        }
        public Int64 FootageEndTime
        {
          get { return m_footageEndTime; }
        }
        public Int64 ActualExecutionStartTime
        {
          get { return m_actualExecutionStartTime; }
        }
        
        public bool HasErrorState()
        {
          // True when m_state contains every bit of at least one of these seven flags. Any flag
          // outside the seven does not count toward an error.
          return (       m_state.HasFlag(BackupState.UserAborted)
                      || m_state.HasFlag(BackupState.NoData)
                      || m_state.HasFlag(BackupState.NoDiskSpace)
                      || m_state.HasFlag(BackupState.TimedOut)
                      || m_state.HasFlag(BackupState.MissingVolumes)
                      || m_state.HasFlag(BackupState.WriteError)
                      || m_state.HasFlag(BackupState.Error)
          );
        }

        public void Dispose()
        {
          Dispose( true );
          GC.SuppressFinalize( this );
        }

        protected virtual void Dispose( bool disposing )
        {
        }

        BackupGid m_id;
        BackupState m_state;
        float m_percentComplete;
        UInt32 m_retryCount;
        Int64 m_footageStartTime;
        Int64 m_footageEndTime;
        Int64 m_actualExecutionStartTime;
    }
}
