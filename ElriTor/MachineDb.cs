/*
 * Lazily creates one MachineDatabaseSqlite and caches it for every caller, choosing the
 * project-named constructor only if a loaded project with a non-empty name exists on first read.
 */
using Bridelor.Core;

namespace ElriTor
{
    public static class MachineDB
    {
        private static MachineDatabaseSqlite _MDB;

        public static MachineDatabaseSqlite MDB
        {
            get
            {
                // Once created, the cached instance is returned even if the loaded project changes
                // later.
                if (_MDB == null)
                {
                    if (BridelorCreatorProjectHandler.LoadedProject != null && !string.IsNullOrEmpty(BridelorCreatorProjectHandler.LoadedProject.ProjectName))
                    {
                        _MDB = new MachineDatabaseSqlite(BridelorCreatorProjectHandler.LoadedProject.ProjectName);
                    }
                    else
                    {
                        _MDB = new MachineDatabaseSqlite();
                    }
                }
                return _MDB;
            }
        }
    }
}
