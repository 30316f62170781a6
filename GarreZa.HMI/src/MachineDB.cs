/*
 * Lazily creates one shared MachineDatabaseSqlite on first MDB access and returns that instance on
 * every later access.
 */
using Bridelor.Core;

namespace GarreZa.HMI;
public static class MachineDB
{
    private static MachineDatabaseSqlite? _MDB = null;


    public static MachineDatabaseSqlite MDB
    {
        get
        {
            if(_MDB == null)
            {
                // The project name is passed only if a project is loaded and named, and this
                // choice is fixed at first access.
                if(BridelorCreatorProjectHandler.LoadedProject != null && !string.IsNullOrEmpty(BridelorCreatorProjectHandler.LoadedProject.ProjectName))
                {
                    _MDB = new(BridelorCreatorProjectHandler.LoadedProject.ProjectName);
                }
                else
                {
                    _MDB = new();
                }
            }

            return _MDB;
        }
    }
}
