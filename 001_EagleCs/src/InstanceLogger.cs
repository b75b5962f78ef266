/*
 * Wraps an EagleClr.Logger whose name joins a component name with an optional instance label, and
 * puts that label in front of every message. Each log method looks up the method that called it by
 * walking the stack and passes that name along, so callers never supply their own location.
 */
using System;

namespace EagleCs
{
  public class InstanceLogger
  {
    public InstanceLogger(string name, string instance)
    {
      // Example: name "Net" and instance "A" give the logger name "Net.A" and the prefix "A: ". A
      // null or empty instance keeps the plain name and adds no prefix.
      if (instance != null && instance.Length > 0)
      {
        mr_name = String.Format("{0}.{1}", name, instance);
        mr_prefix = String.Format("{0}: ", instance);
      }
      else
      {
        mr_name = name;
        mr_prefix = "";
      }

      mr_logger = new EagleClr.Logger(mr_name);
    }

    public string Name
    {
      get { return mr_name; }
    }

    public EagleClr.Logger EagleLogger
    {
      get { return mr_logger; }
    }

    public void Debug(string message, params object[] args)
    {
      // Depth 2 skips GetCallingFn and this method, so the reported function is the caller of
      // Debug. Calling through another wrapper would report that wrapper instead.
      mr_logger.DebugFunc(MiscOps.GetCallingFn(2), mr_prefix + message, args);
    }

    public void Info(string message, params object[] args)
    {
      mr_logger.InfoFunc(MiscOps.GetCallingFn(2), mr_prefix + message, args);
    }

    public void Warning(string message, params object[] args)
    {
      mr_logger.WarningFunc(MiscOps.GetCallingFn(2), mr_prefix + message, args);
    }

    public void Error(string message, params object[] args)
    {
      mr_logger.ErrorFunc(MiscOps.GetCallingFn(2), mr_prefix + message, args);
    }

    public void Fatal(string message, params object[] args)
    {
      mr_logger.FatalFunc(MiscOps.GetCallingFn(2), mr_prefix + message, args);
    }

    /// <summary>
    /// With bFunc false there is no stack walk, and null is passed as the function name.
    /// </summary>
    public void ForceDebug(bool bFunc, string message, params object[] args)
    {
      mr_logger.ForceDebugFunc(bFunc ? MiscOps.GetCallingFn(2) : null, mr_prefix + message, args);
    }

    public void ForceInfo(bool bFunc, string message, params object[] args)
    {
      mr_logger.ForceInfoFunc(bFunc ? MiscOps.GetCallingFn(2) : null, mr_prefix + message, args);
    }

    public void ForceWarning(bool bFunc, string message, params object[] args)
    {
      mr_logger.ForceWarningFunc(bFunc ? MiscOps.GetCallingFn(2) : null, mr_prefix + message, args);
    }

    public void ForceError(bool bFunc, string message, params object[] args)
    {
      mr_logger.ForceErrorFunc(bFunc ? MiscOps.GetCallingFn(2) : null, mr_prefix + message, args);
    }

    public void ForceFatal(bool bFunc, string message, params object[] args)
    {
      mr_logger.ForceFatalFunc(bFunc ? MiscOps.GetCallingFn(2) : null, mr_prefix + message, args);
    }


    readonly EagleClr.Logger mr_logger;
    readonly string mr_name;
    readonly string mr_prefix;
  }
}
