/*
 * Converts a time unit, given as a short text code or an enum value, into the factor that turns a
 * count in that unit into PLC time ticks. Both methods map the unit to milliseconds and multiply
 * by 1000 more when the PLC counts in microseconds.
 */
using System;

namespace Bridelor.Core.Controls.Helper
{
    public static class CalculationHelper
    {
        /// <summary>
        /// Liefert den Faktor für die übergebene Zeiteinheit.
        /// </summary>
        public static long GetTimeFactorFromUnit(string unit, PlcTimeBase plcTimeBase = PlcTimeBase.Milliseconds)
        {
            if (string.IsNullOrEmpty(unit))
            {
                // Returned before the time base is checked, so empty input gives 1 even for
                // microseconds.
                return 1;
            }
            unit = unit.ToLower();

            // Unknown codes also give 1; "H" lowercases to "h", giving 3,600,000, or 3,600,000,000
            // in microseconds.
            long t = unit switch
            {
                "ms" => 1,
                "s" => 1000,
                "m" => 1000 * 60,
                "h" => 1000 * 60 * 60,
                "d" => 1000 * 60 * 60 * 24,
                _ => 1
            };
            if(plcTimeBase == PlcTimeBase.Microseconds)
            {
                t *= 1000;
            }
            return t;
        }
        /// <summary>
        /// Defaults to seconds, so a call with no arguments gives 1000.
        /// </summary>
        public static long GetTimeFactor(PlcTimeBase plcTimeBase = PlcTimeBase.Milliseconds, TimeUnit timeUnit = TimeUnit.Seconds)
        {

            long t = timeUnit switch
            {
                TimeUnit.Milliseconds => 1,
                TimeUnit.Seconds => 1000,
                TimeUnit.Minutes => 1000 * 60,
                TimeUnit.Hours => 1000 * 60 * 60,
                TimeUnit.Days => 1000 * 60 * 60 * 24,
                _ => 1
            };
            if (plcTimeBase == PlcTimeBase.Microseconds)
            {
                //1000 Mikrosekunden = Millisekunden =: 1ms
                t *= 1000;
            }
            return t;
        }
        public enum PlcTimeBase
        {
            Milliseconds,
            Microseconds
        }

        public enum TimeUnit
        {
            Milliseconds,
            Seconds,
            Minutes,
            Hours,
            Days
        }
    }
}
