using RALVIBEX.Wix.Logger;
using System;
using System.Diagnostics;

namespace SyviRix
{
    /// <summary>
    /// Runs child processes synchronously. Errors are logged and rethrown to the caller.
    /// </summary>
    public static class ProcessUtil
    {
        public static int SpawnProcess(String cmdString, string fileName, ProcessWindowStyle windowStyle, bool createNoWindow)
        {
            try
            {
                Process process = new Process();
                // Both input and output are redirected but never read. A child that writes enough
                // output to fill the pipe could block before WaitForExit returns.
                process.StartInfo = new ProcessStartInfo
                {
                    WindowStyle = windowStyle,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                    CreateNoWindow = createNoWindow,
                    UseShellExecute = false,
                    FileName = fileName,
                    Arguments = cmdString
                };
                process.Start();
                process.WaitForExit();
                return process.ExitCode;
            }
            catch (Exception e)
            {
                Logger.WriteErrorLog(e.Message);
                throw;
            }
        }

        /// <summary>
        /// Runs the caller's start info as given and blocks until the process exits.
        /// </summary>
        public static int SpawnProcess(ProcessStartInfo startInfo)
        {
            try
            {
                Process process = new Process();
                process.StartInfo = startInfo;
                process.Start();
                process.WaitForExit();
                return process.ExitCode;
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog($"Exception thrown in SpawnProcess - {ex.Message}");
                throw;
            }
        }
    }
}
