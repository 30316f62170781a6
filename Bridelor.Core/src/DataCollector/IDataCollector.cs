using System;

namespace Bridelor.Core.DataCollector
{
    /// <summary>
    /// What the SQL Server and SQLite process data collectors have in common.
    /// </summary>
    public interface IDataCollector
    {
        event EventHandler<WriteSqlDataCompletedEventArgs> WriteSqlDataCompleted;

        int Interval { get; set; }

        void Disable();
    }
}
