using RALVIBEX.Wix.Logger;
using Microsoft.Tools.WindowsInstallerXml;
using System;
using System.IO;

namespace SyviRix.Bundle
{
    public static class BundleExtractor
    {

        /// <summary>
        /// Unpacks the bundle into a new random temp folder and returns that path. The folder is
        /// not deleted here, so the caller owns it.
        /// </summary>
        public static String ExtractComponentInstallersFromBundle(String bundlePath)
        {
            String outputPath = null;
            Unbinder unbinder = null;

            try
            {
                Logger.WriteLog(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Standard, "Creating unbinder...");
                outputPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

                unbinder = new Unbinder();
                unbinder.Message += MessageEventHandlerMethod_;

                Logger.WriteLog(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Standard, String.Format("Extracting bundle packages to {0}", outputPath));
                unbinder.Unbind(bundlePath, OutputType.Bundle, outputPath);
            }
            catch (WixException we)
            {
                WixErrorEventArgs args = we.Error;
              // MessageArgs is an array, so the formatted text shows its type name rather than its
              // contents.
              Logger.WriteErrorLog(String.Format("MESSAGE: {0}, LEVEL: {1}, RESOURCE: {2}, LINES: {3}", args.MessageArgs, args.Level, args.ResourceName, args.SourceLineNumbers));
              throw;
            }
            finally
            {
                if (unbinder != null)
                {
                    // Removes the unbinder's own scratch files even on failure. The extracted
                    // output folder is left in place.
                    unbinder.DeleteTempFiles();
                }
            }

            return (outputPath);
        }

        private static void MessageEventHandlerMethod_(object sender, MessageEventArgs e)
        {
            Logger.WriteLog(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Standard, String.Format("MESSAGE: ID: {0}, LEVEL: {1}, RESOURCE: {2}, LINES: {3}",e.Id, e.Level, e.ResourceName, e.SourceLineNumbers));
        }
    }
}
