/*
 * File path helpers for choosing an unused name by appending a counter, ensuring a trailing
 * separator and replacing invalid file name characters. They also open Explorer on a file, or on
 * its folder when the file is missing.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace GuiClr.Utils
{
    public static class FileNameOps
    {
        private const string k_numberPattern = " ({0})";

        public static string GetNextAvailableFilename(string path)
        {
            if (!File.Exists(path))
                return path;

            return GetNextFileName_(path);
        }

        public static string PathAddBackslash(string path)
        {
            string sDirectorySeparator = Path.DirectorySeparatorChar.ToString();
            string sAltDirectorySeparator = Path.AltDirectorySeparatorChar.ToString();

            // Either separator counts, so "a/" is returned unchanged.
            if (path.EndsWith(sDirectorySeparator) || path.EndsWith(sAltDirectorySeparator))
                return path;

            return path + sDirectorySeparator;
        }

        

        public static void TryOpenFileThenFolder(string path)
        {
            var explorer = "explorer.exe";
            // The /select form opens the containing folder with the file highlighted; a missing
            // file falls back to opening its directory.
            var args = "/select, \"" + path + "\"";

            if (!File.Exists(path))
                args = "\"" + Path.GetDirectoryName(path) + "\"";

            Process.Start(explorer, args);
        }

        public static string LegalizeFileName(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || string.IsNullOrWhiteSpace(fileName))
                fileName = "_";

            // Splitting on the invalid characters and joining with "_" replaces each one, so
            // "a:b?c" becomes "a_b_c". Blank input becomes "_".
            return string.Join("_", fileName.Split(Path.GetInvalidFileNameChars()));
        }

        private static string GetNextFileName_(string fileName)
        {
            var extension = Path.GetExtension(fileName);
            // A null directory becomes empty so that Path.Combine keeps the new name relative.
            var directory = Path.GetDirectoryName(fileName) ?? string.Empty;
            var name = Path.GetFileNameWithoutExtension(fileName);
            var number = default(int);

            while (File.Exists(fileName))
            {
                // "report.txt" becomes "report (1).txt", then "report (2).txt", until a name not
                // on disk is found. The counter is appended to the existing name, so "report
                // (1).txt" would become "report (1) (1).txt".
                fileName = Path.Combine(directory, name + string.Format(k_numberPattern, ++number) + extension);
            }

            return fileName;
        }
    }
}
