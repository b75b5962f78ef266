using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using RALVIBEX.Wix.Logger;


namespace SyviRix.Installer
{
    public abstract class BaseInstaller
    {
        private static readonly String k_bootstrapperExt = ".EXE";
        private static readonly Char[] k_argDelims = {' '};

        protected bool IsMsi { get; set; }

        /// <summary>
        /// Runs an .exe bootstrapper elevated and reports success only for exit code 0. Throws
        /// ArgumentException if the file is missing or is not an .exe.
        /// </summary>
        protected bool RunBootstrapper_(String installerPath, String argString)
        {
            if (File.Exists(installerPath) == false)
            {
                throw new ArgumentException(String.Format("{0} Does not exist", installerPath));
            }

            var extension = Path.GetExtension(installerPath).ToUpper();
            if (String.Equals(extension, k_bootstrapperExt, StringComparison.InvariantCultureIgnoreCase) == false)
            {
                throw new ArgumentException(String.Format("{0} is not a valid Installer file path, extension {1} is incorrect", installerPath, extension));
            }

            Logger.WriteLog(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Standard, String.Format("Running Bootstrapper with arguments: {0} {1}", installerPath, argString));

            // UseShellExecute defaults to true on .NET Framework, which is what lets the "runas"
            // verb take effect.
            var startInfo = new ProcessStartInfo
            {
                FileName = installerPath,
                Arguments = argString,
                Verb = "runas"
            };

            var exitCode = ProcessUtil.SpawnProcess(startInfo);

            if (exitCode != 0)
            {
                Logger.WriteLog(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Error, string.Format("Failed to run: {0}, exit code: {1}", installerPath, exitCode));
                return (false);
            }
            else
            {
                return (true);
            }
        }

        protected bool RunMsi_(String argString)
        {
            Logger.WriteLog(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Standard, string.Format("Running msiexec.exe with arguments: {0}", argString));

            var exitCode = ProcessUtil.SpawnProcess(argString, "msiexec.exe", ProcessWindowStyle.Normal, false);

            if (exitCode != 0 && exitCode != 3010)
            {
                Logger.WriteLog(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Standard, string.Format("Failed to run: {0}, exit code: {1}", argString, exitCode));
                return (false);
            }
            else
            {
                return (true);
            }
        }


        /// <summary>
        /// Splits into file and arguments: a quoted path is taken up to its closing quote, an
        /// unquoted one up to its ".exe" (it may hold spaces), else up to the first space.
        /// </summary>
        protected bool RunUninstallString_(String uninstallString)
        {
            Logger.WriteLog(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Standard, string.Format("Running uninstall string: {0}", uninstallString));

            String filePath, arguments;

            // No space present means the whole string is the executable and it runs with no
            // arguments.
            if (k_argDelims.All(x=> !uninstallString.Contains(x)))
            {
                filePath = uninstallString;
                arguments = String.Empty;
            }
            else if (uninstallString.StartsWith("\""))
            {
                var end = uninstallString.IndexOf('"', 1);
                filePath = uninstallString.Substring(1, end - 1);
                arguments = uninstallString.Substring(end + 1).Trim();
            }
            else 
            {
                var end = uninstallString.IndexOf(k_bootstrapperExt + " ", StringComparison.InvariantCultureIgnoreCase);
                end = end < 0 ? uninstallString.IndexOf(' ') : end + k_bootstrapperExt.Length;
                filePath = uninstallString.Substring(0, end);
                arguments = uninstallString.Substring(end + 1);
            }

            var startInfo = new ProcessStartInfo
            {
                FileName = filePath,
                Arguments = arguments,
                Verb = "runas"
            };

            var exitCode = ProcessUtil.SpawnProcess(startInfo);

            if (exitCode != 0)
            {
                Logger.WriteLog(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Standard, string.Format("Failed to run: {0}, exit code: {1}", uninstallString, exitCode));
                return (false);
            }
            else
            {
                return (true);
            }
        }

        /// <summary>
        /// Builds "option package" followed by a verbose log switch pointing to a per-run temp
        /// file. The file-time stamp keeps each log name unique.
        /// </summary>
        protected string ConstructMsiArgString_(string installOption, string package, params String[] desiredArgs)
        {
            if (string.IsNullOrEmpty(installOption) || string.IsNullOrEmpty(package))
            { 
                throw new ArgumentException("MsiExec.exe arguments missing install option and/or target package");
            }

      List<string> args = new List<string>();

            args.Add(String.Format("{0} {1}", installOption, package));
     		args.Add("/L*V \"" + Path.GetTempPath() + "GalrarelControlCenter-" + DateTime.Now.ToFileTimeUtc() + ".log\"");
            return ConstructArgString_(args, desiredArgs);
        }

        /// <summary>
        /// Appends each desired argument only if that exact string is not already present. Every
        /// argument is followed by a space, so the result ends with one.
        /// </summary>
        protected string ConstructArgString_(IEnumerable<string> args, params string[] desiredArgs)
        {
            String argString = String.Empty;

            var argList = new List<string>();

            argList.AddRange(args);

            foreach (var desiredArg in desiredArgs)
            {
                if (argList.Contains(desiredArg) == false)
                {
                    argList.Add(desiredArg);
                }
            }

            foreach (var arg in argList)
            {
                argString += arg + " ";
            }

            return argString;
        }

        protected string ConstructArgString_(params String[] args)
        {
            String argString = String.Empty;

            foreach (var arg in args)
            {
                argString += arg + " ";
            }

            return argString;
        }
    }
}
