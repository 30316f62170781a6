namespace Bridelor.Core
{
    /// <summary>
    /// Server for process value history
    /// </summary>
    public static class ProcessValueHistoryServer
    {
        /// <summary>
        /// Machine database to save history files to
        /// </summary>
        public static IMachineDatabase MachineDatabase { get; set; }

        /// <summary>
        /// Set when db is initialized
        /// </summary>
        public static bool Initialized { get; private set; }

        /// <summary>
        /// Initialize server, call before using any process value or set values
        /// </summary>
        /// <param name="machineDatabase"></param>
        /// <returns></returns>
        public static bool Init(IMachineDatabase machineDatabase)
        {
            if (machineDatabase == null)
                return false;
            MachineDatabase = machineDatabase;
            MachineDatabase.CheckProcessValueHistoryTable();
            Initialized = true;
            return true;
        }
    }
}
