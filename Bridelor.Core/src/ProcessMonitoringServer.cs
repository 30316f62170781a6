using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using static Bridelor.Core.AlarmServer;

namespace Bridelor.Core
{
    /// <summary>
    /// Watches the processes of the computer as DeviceMonitoringServer watches its devices: every
    /// three seconds the running processes are compared with the last look, and each process that
    /// started or ended is written to the alarm history.
    /// </summary>
    public static class ProcessMonitoringServer
    {
        private static Timer m_timer;
        private static Dictionary<int, string> m_processes;

        public static void Init()
        {
            if (m_timer != null)
                return;

            m_processes = GetProcesses();
            m_timer = new Timer(CheckProcesses, null, 3000, 3000);
        }

        public static void Close()
        {
            if (m_timer != null)
            {
                m_timer.Dispose();
                m_timer = null;
            }
        }

        private static Dictionary<int, string> GetProcesses()
        {
            Dictionary<int, string> processes = new Dictionary<int, string>();
            foreach (Process process in Process.GetProcesses())
            {
                try
                {
                    processes[process.Id] = process.ProcessName;
                }
                catch (Exception)
                {
                    // The process ended while the list was read.
                }
                process.Dispose();
            }
            return processes;
        }

        private static void CheckProcesses(object state)
        {
            Dictionary<int, string> processes = GetProcesses();

            foreach (KeyValuePair<int, string> process in processes)
            {
                if (!m_processes.ContainsKey(process.Key))
                    AddInformationToHistory("Process Monitoring: Process is started! Process Name: " + process.Value + "; Process ID: " + process.Key);
            }

            foreach (KeyValuePair<int, string> process in m_processes)
            {
                if (!processes.ContainsKey(process.Key))
                    AddInformationToHistory("Process Monitoring: Process is ended! Process Name: " + process.Value + "; Process ID: " + process.Key);
            }

            m_processes = processes;
        }
    }
}
