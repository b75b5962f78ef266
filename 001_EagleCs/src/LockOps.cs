/*
 * A debugging check that the current thread holds the monitor lock on an object. When it does not,
 * a warning and a stack trace are logged, and nothing is thrown.
 */
using System;
using System.Diagnostics;
using System.Threading;


namespace EagleCs
{
  public class LockOps
  {
    static readonly EagleClr.Logger sr_logger = new EagleClr.Logger("EagleCs.LockOps");


    public static void AssertLocked(object lockObj)
    {
      // A null object passes without any check.
      if (lockObj == null)
        return;

      try
      {
        // Pulse throws SynchronizationLockException when the calling thread does not own the lock.
        // When it does own it, Pulse also wakes one waiting thread, if there is one.
        Monitor.Pulse(lockObj);
      }
      catch (System.Threading.SynchronizationLockException)
      {
        string warningMessage = "Attempting to access an Object without locking it first. use lock(obj.Lock) { ... }";
        StackTrace stackTrace = new StackTrace();
        sr_logger.Warning("{0} stacktrace: {1}", warningMessage, stackTrace.ToString());
      }
    }
  }
}
