/*
 * Appends timestamped text lines to one log file in the user's local application data, creating
 * its folder when needed; writing never throws to the caller.
 */
using System;
using System.IO;

namespace Belmetra
{
    public static class Logger
    {
        /// <summary>
        /// Belmetra.log in the Belmetra folder under LocalApplicationData.
        /// </summary>
        public static string LogFilePath
        {
            get
            {
                // Built anew on each read, so it follows the current user's folder.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Belmetra", "Belmetra.log");
            }
        }

        public static void LogToFile(string text)
        {
            Write(text);
        }

        public static void LogToFile(string text, Exception e)
        {
            // Type, message and stack trace follow the caller's text, so one entry can span
            // several lines.
            Write(text + " " + e.GetType().FullName + ": " + e.Message + Environment.NewLine + e.StackTrace);
        }

        /// <summary>
        /// Appends one timestamped line; a logging failure is swallowed.
        /// </summary>
        private static void Write(string text)
        {
            try
            {
                // The folder may not exist yet, on a first run for example.
                Directory.CreateDirectory(Path.GetDirectoryName(LogFilePath));
                // Local time, 24-hour clock.
                File.AppendAllText(LogFilePath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + text + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }
    }
}
