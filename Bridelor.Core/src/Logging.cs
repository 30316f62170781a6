/*
 * Appends timestamped text lines and exception details to one log file through a single static
 * StreamWriter shared by every caller. Either Write overload opens the writer on first use and
 * leaves it open with AutoFlush on, so each entry is on disk once Write returns. Close releases
 * the writer, and a later Write opens the file again. Setting DisableLogging makes both Write
 * overloads return before the file is touched.
 */
using System;
using System.IO;

namespace Bridelor.Core
{
    public static class Logging
    {
        #region Private Members
        /// <summary>
        /// Shared by both Write overloads and Close; null means no file is open, which both Write
        /// overloads take as the cue to open it.
        /// </summary>
        private static StreamWriter logWriter;
        /// <summary>
        /// A relative path, so the file is created in the process's current working directory.
        /// </summary>
        private const string logFile = "Bridelor.Core.log";
        #endregion Private Members

        #region Public Members
        /// <summary>
        /// Disable logging e.g to gain speeding
        /// </summary>
        public static bool DisableLogging = false;
        #endregion Public Members


        #region Public Functions
        /// <summary>
        /// Flushes and disposes the writer, then nulls the field so the next Write reopens the
        /// file; with nothing open it does nothing. The StreamWriter(string) constructor overwrites
        /// an existing file, so a Write after Close starts the log over.
        /// </summary>
        public static void Close()
        {
            if (logWriter != null)
            {
                logWriter.Flush();
                logWriter.Dispose();
                logWriter = null;
            }
        }

        /// <summary>
        /// Write messages to HMI log-file
        /// </summary>
        /// <param name="Message">Log message</param>
        public static void Write(string Message)
        {
            try
            {
                // Checked before the writer is created, so while logging is disabled no file is
                // opened or truncated.
                if (DisableLogging)
                    return;

                if (logWriter == null)
                {
                    // This constructor replaces any existing file, so each run, and each reopen
                    // after Close, begins with an empty log.
                    logWriter = new StreamWriter(logFile);
                    logWriter.AutoFlush = true;
                }

                if (logWriter != null)
                {
                    // Each component is zero-padded on its own, giving a fixed-width prefix; a
                    // time of 9:05:3 with 7 ms is written as 09:05:03.007, and the year always has
                    // four digits.
                    DateTime now = DateTime.Now;
                    logWriter.Write(
                        string.Format("{0}.{1}.{2} {3}:{4}:{5}.{6} ",
                        now.Year.ToString("0000"),
                        now.Month.ToString("00"),
                        now.Day.ToString("00"),
                        now.Hour.ToString("00"),
                        now.Minute.ToString("00"),
                        now.Second.ToString("00"),
                        now.Millisecond.ToString("000")));
                    // Any exception here, or while opening the file, lands in the empty catch
                    // below, so logging never throws to the caller and that message is simply
                    // lost.
                    logWriter.WriteLine(Message);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Write exception messages to HMI log-file
        /// </summary>
        /// <param name="ex">Exception</param>
        public static void Write(Exception ex)
        {
            try
            {
                if (DisableLogging)
                    return;

                if (logWriter == null)
                {
                    logWriter = new StreamWriter(logFile);
                    logWriter.AutoFlush = true;
                }

                if (logWriter != null)
                {
                    DateTime now = DateTime.Now;
                    logWriter.Write(
                        string.Format("{0}.{1}.{2} {3}:{4}:{5}.{6} ",
                        now.Year.ToString("0000"),
                        now.Month.ToString("00"),
                        now.Day.ToString("00"),
                        now.Hour.ToString("00"),
                        now.Minute.ToString("00"),
                        now.Second.ToString("00"),
                        now.Millisecond.ToString("000")));
                    // Writes the message and stack trace, then one level of inner exception;
                    // deeper inner exceptions are not written.
                    logWriter.WriteLine(ex.Message);
                    logWriter.WriteLine(ex.StackTrace);

                    if (ex.InnerException != null)
                    {
                        logWriter.WriteLine("INNER EXCEPTION:");
                        // This timestamp uses DateTime's default culture-dependent format, not the
                        // padded pattern of the main entry.
                        logWriter.Write(DateTime.Now.ToString() + " ");
                        logWriter.WriteLine(ex.InnerException.Message);
                        logWriter.WriteLine(ex.InnerException.StackTrace);
                    }
                }
            }
            catch
            {
            }
        }

        #endregion
    }
}
