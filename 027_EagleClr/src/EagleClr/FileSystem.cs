using System;
using System.IO;

namespace EagleClr
{
    /// <summary>
    /// Where the program's files are: Home is the install folder (beside the executable), and
    /// UserAppPath the user's data folder, made on first use.
    /// </summary>
    public static class FileSystem
    {
        /// <summary>
        /// How a written file is protected; unspecified leaves the folder's defaults.
        /// </summary>
        public enum SecurityLevel_t
        {
            unspecified,
        }

        private const string k_userAppFolder = @"Galrarel\Client";

        public static string Home => AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);

        public static string UserAppPath
        {
            get
            {
                string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), k_userAppFolder);
                Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>
        /// The file name of a library for the running build; the shipped (release) libraries keep
        /// their plain names.
        /// </summary>
        public static string GetBuildConfigDllName(string dllName) => dllName;
    }
}
