using System.Diagnostics;
using System.Reflection;

namespace EagleClr
{
    /// <summary>
    /// The running client's version: the program's assembly version (major, minor, cycle,
    /// release), and the last part of its file version as the build number.
    /// </summary>
    public class VersionUtils : IVersionUtils
    {
        public void GetClientVersion(ref int major, ref int minor, ref int cycle, ref int release)
        {
            var version = ClientAssembly_.GetName().Version;
            major = version.Major;
            minor = version.Minor;
            cycle = version.Build;
            release = version.Revision;
        }

        public void GetClientVersionWithBuildNumber(ref int major, ref int minor, ref int cycle, ref int release, ref int build)
        {
            GetClientVersion(ref major, ref minor, ref cycle, ref release);
            build = FileVersionInfo.GetVersionInfo(ClientAssembly_.Location).FilePrivatePart;
        }

        private static Assembly ClientAssembly_ => Assembly.GetEntryAssembly() ?? typeof(VersionUtils).Assembly;
    }
}
