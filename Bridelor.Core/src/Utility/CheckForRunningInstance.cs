using System;
using System.IO;

namespace Bridelor.Core.Utility
{
    /// <summary>
    /// Tells whether the program already runs on this computer. The first instance locks a file in
    /// the temporary folder for as long as it runs; a file lock is taken because Mono does not
    /// share named mutexes between processes.
    /// </summary>
    public static class CheckForRunningInstance
    {
        private static FileStream m_lockFile;

        public static bool IsRunningSystemWide
        {
            get
            {
                if (m_lockFile != null)
                    return false;

                string path = Path.Combine(Path.GetTempPath(), AppDomain.CurrentDomain.FriendlyName + ".lock");
                FileStream lockFile = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                try
                {
                    lockFile.Lock(0, 1);
                    m_lockFile = lockFile;
                    return false;
                }
                catch (IOException)
                {
                    lockFile.Dispose();
                    return true;
                }
            }
        }
    }
}
