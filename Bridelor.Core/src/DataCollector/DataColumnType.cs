namespace Bridelor.Core.DataCollector
{
    /// <summary>
    /// Role of a column in a process data table: the auto-numbered key, the time of the row, or a
    /// recorded value.
    /// </summary>
    public enum DataColumnType
    {
        ID,
        Timestamp,
        Data
    }
}
