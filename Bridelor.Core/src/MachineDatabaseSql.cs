namespace Bridelor.Core
{
    /// <summary>
    /// Machine database on an SQL Server. Nothing in this code creates one; the history servers
    /// only check for it to choose their SQL Server classes.
    /// </summary>
    public class MachineDatabaseSql
    {
    }
}
