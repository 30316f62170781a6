using System;
using System.Diagnostics;
using System.Timers;

namespace Bridelor.Core
{
    /// <summary>
    /// Time synchronization: every interval the computer's clock is synchronized again with its
    /// time source by w32tm; other systems keep their clock with their own time service.
    /// </summary>
    public static class TimeServer
    {
        private static Timer m_timer;

        public static void Init(double interval)
        {
            if (m_timer != null)
                return;

            m_timer = new Timer(interval);
            m_timer.Elapsed += new ElapsedEventHandler(m_timer_Elapsed);
            m_timer.Start();
        }

        private static void m_timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return;

            try
            {
                using (Process process = Process.Start(new ProcessStartInfo("w32tm", "/resync") { CreateNoWindow = true, UseShellExecute = false }))
                {
                    process.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                Logging.Write(ex);
            }
        }
    }
}
