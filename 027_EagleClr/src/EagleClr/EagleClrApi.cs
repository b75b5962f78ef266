using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;

namespace EagleClr
{
    /// <summary>
    /// The shared log behind every Logger. Lines go to one file a process (named after it) in the
    /// log folder, by default the user's "Galrarel\Client Logs" data folder. A logger writes the
    /// levels up to the one set for its name, or for the nearest dotted parent of its name
    /// ("GuiClr.Configs" for "GuiClr.Configs.ConfigItemManager"), else up to info.
    /// </summary>
    internal static unsafe class EagleClrApi
    {
        private const string k_defaultLogFolder = @"Galrarel\Client Logs";
        private const LogLevel_t k_defaultLevel = LogLevel_t.info;

        private static readonly object ms_lock = new object();
        private static readonly Owl.NativeLogger ms_defaultLogger = new Owl.NativeLogger(string.Empty);
        private static readonly Dictionary<string, LogLevel_t> ms_levels = new Dictionary<string, LogLevel_t>(StringComparer.Ordinal);
        private static string ms_logFolder;
        private static bool ms_bInitialized;
        private static StreamWriter ms_writer;

        public static Owl.NativeLogger Owl_CEagleClr_GetDefaultLogger() => ms_defaultLogger;

        /// <summary>
        /// True once Initialize has run and until Shutdown; loggers write with the defaults before.
        /// </summary>
        public static bool Owl_CEagleClr_LoggerIsInitialized(Owl.NativeLogger logger)
        {
            lock (ms_lock)
                return ms_bInitialized;
        }

        /// <summary>
        /// Closes the log file; a later line opens it again.
        /// </summary>
        public static void Owl_CEagleClr_LoggerShutdown(Owl.NativeLogger logger)
        {
            lock (ms_lock)
            {
                ms_writer?.Dispose();
                ms_writer = null;
                ms_bInitialized = false;
            }
        }

        public static std.o* Owl_CEagleClr_LoggerGetName(int reserved, Owl.NativeLogger logger) => logger.NativeName;

        /// <summary>
        /// "Type.Method" of the method depth frames up from this one, or null.
        /// </summary>
        public static string GetCallerName(int depth)
        {
            var method = new StackFrame(depth, false).GetMethod();
            return method == null ? null : (method.DeclaringType != null ? method.DeclaringType.Name + "." : string.Empty) + method.Name;
        }

        /// <summary>
        /// Sets the log folder and the level of each named logger (a name listed for several
        /// levels gets the most verbose). The configuration file, "name=level" lines, overrides
        /// them when it exists; when it doesn't and bGenerateDefault is set, it is written from them.
        /// </summary>
        public static void Initialize(string configFileName, string defaultLogToFolder, bool bGenerateDefault, string[][] loggersByLevel)
        {
            var levels = new Dictionary<string, LogLevel_t>(StringComparer.Ordinal);
            for (int level = 0; level < loggersByLevel.Length; ++level)
            {
                foreach (string name in loggersByLevel[level] ?? new string[0])
                    levels[name] = (LogLevel_t)level;
            }

            if (!string.IsNullOrEmpty(configFileName))
            {
                if (File.Exists(configFileName))
                    ReadConfig_(configFileName, levels);
                else if (bGenerateDefault)
                    WriteConfig_(configFileName, levels);
            }

            lock (ms_lock)
            {
                ms_writer?.Dispose();
                ms_writer = null;
                ms_logFolder = string.IsNullOrEmpty(defaultLogToFolder) ? null : defaultLogToFolder;
                ms_levels.Clear();
                foreach (var entry in levels)
                    ms_levels[entry.Key] = entry.Value;
                ms_bInitialized = true;
            }
        }

        public static bool IsLevelEnabled(Owl.NativeLogger logger, LogLevel_t level)
        {
            lock (ms_lock)
                return level <= LevelOf_(logger.Name);
        }

        public static void Write(Owl.NativeLogger logger, LogLevel_t level, string func, string message)
        {
            var line = new StringBuilder();
            line.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture))
                .Append(' ').Append(level.ToString().ToUpperInvariant().PadRight(7))
                .Append(" [").Append(Thread.CurrentThread.ManagedThreadId).Append("] ")
                .Append(logger.Name);
            if (!string.IsNullOrEmpty(func))
                line.Append(' ').Append(func);
            line.Append(": ").Append(message);

            lock (ms_lock)
            {
                try
                {
                    if (ms_writer == null)
                        ms_writer = Open_();
                    ms_writer.WriteLine(line.ToString());
                }
                catch (IOException)
                {
                    // A log that cannot be written must not stop the program; the line is lost.
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }

        private static LogLevel_t LevelOf_(string name)
        {
            for (string current = name; !string.IsNullOrEmpty(current);)
            {
                if (ms_levels.TryGetValue(current, out LogLevel_t level))
                    return level;
                int dot = current.LastIndexOf('.');
                current = dot < 0 ? null : current.Substring(0, dot);
            }
            return k_defaultLevel;
        }

        private static StreamWriter Open_()
        {
            string folder = ms_logFolder ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), k_defaultLogFolder);
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, Process.GetCurrentProcess().ProcessName + ".log");
            var stream = new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
            return new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true };
        }

        private static void ReadConfig_(string path, Dictionary<string, LogLevel_t> levels)
        {
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                int eq = line.IndexOf('=');
                if (line.Length == 0 || line[0] == '#' || eq <= 0)
                    continue;
                if (Enum.TryParse(line.Substring(eq + 1).Trim(), true, out LogLevel_t level))
                    levels[line.Substring(0, eq).Trim()] = level;
            }
        }

        private static void WriteConfig_(string path, Dictionary<string, LogLevel_t> levels)
        {
            var lines = new List<string> { "# logger name=level (fatal, error, warning, info, debug)" };
            foreach (var entry in levels)
                lines.Add(entry.Key + "=" + entry.Value);
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllLines(path, lines);
        }
    }
}
