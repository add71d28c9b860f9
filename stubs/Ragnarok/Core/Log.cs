// Stand-in for the maker's library (Ragnarok): the log writer the program calls.
using System;
using System.IO;
using System.Reflection;

namespace Ragnarok
{
    public static class Log
    {
        private static readonly object SyncRoot = new object();

        /// <summary>The folder "logs" beside the program's exe.</summary>
        public static string LogDir
        {
            get
            {
                var asm = Assembly.GetEntryAssembly();
                var dir = asm != null ? Path.GetDirectoryName(asm.Location) : AppDomain.CurrentDomain.BaseDirectory;
                return Path.Combine(dir, "logs");
            }
        }

        public static void Debug(string format, params object[] args) => Write("DEBUG", null, format, args);
        public static void Info(string format, params object[] args) => Write("INFO", null, format, args);
        public static void Error(string format, params object[] args) => Write("ERROR", null, format, args);
        public static void ErrorException(Exception ex, string format, params object[] args) => Write("ERROR", ex, format, args);

        private static void Write(string level, Exception ex, string format, object[] args)
        {
            try
            {
                var text = args == null || args.Length == 0 ? format : string.Format(format, args);
                var line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}{3}{4}",
                    DateTime.Now, level, text, ex != null ? Environment.NewLine : "", ex) + Environment.NewLine;
                lock (SyncRoot)
                {
                    Directory.CreateDirectory(LogDir);
                    File.AppendAllText(Path.Combine(LogDir, "log.txt"), line);
                    if (level == "ERROR") File.AppendAllText(Path.Combine(LogDir, "error.txt"), line);
                }
            }
            catch (Exception) { }
        }
    }
}
