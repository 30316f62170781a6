/*
 * Enums classifying alarms by severity, state and type, and choosing which key an alarm list sorts
 * by.
 */
namespace Bridelor.Core
{
    public enum AlarmListSortProperty
    {
        Severity,
        DateTime
    }

    public enum AlarmSeverity
    {
        /// <summary>
        /// Sorted by number, Critical (0) comes first and Information (999) comes last.
        /// </summary>
        Critical = 0,
        Major = 10,
        Minor = 20,
        Normal = 100,
        Warning = 200,
        Information = 999
    }

    public enum AlarmState
    {
        Nothing,
        InTo,
        Ack,
        OutOf
    }

    public enum AlarmType
    {
        Alarm,
        Warning,
        Information,
        AlarmHighestPriority
    }
}
