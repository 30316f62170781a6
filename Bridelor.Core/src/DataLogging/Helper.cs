/*
 * Starts a list of timers one after another instead of all at once. A shared stagger timer fires
 * every StaggedInterval milliseconds, and each tick starts the first timer in the list that is not
 * running; when none is left it stops itself. Example: three stopped timers and 500 ms start at
 * about 500, 1000 and 1500 ms.
 */
using System;
using System.Collections.Generic;
using System.Timers;

namespace Bridelor.Core.DataLogging
{
    [Obsolete("Use 'DataCollector' instead'")]
    public static class Helper
    {
        private static Timer timerStagged;
        private static List<Timer> _timers;

        /// <summary>
        /// A later call replaces the list and reuses the same stagger timer; false comes back when
        /// Interval rejects the value, such as 0 or less.
        /// </summary>
        public static bool StartTimerCollectionStagged(ref List<Timer> Timers, double StaggedInterval)
        {
            try
            {
                _timers = Timers;

                if (timerStagged == null)
                {
                    timerStagged = new Timer();

                    timerStagged.Elapsed += timerStagged_Elapsed;
                }

                timerStagged.Interval = StaggedInterval;

                // starten
                timerStagged.Start();

                return true;
            }
            catch (Exception)
            {

                return false;
            }
        }

        private static void timerStagged_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (_timers != null)
            {
                bool started = false;
             
                // den ersten stehenden timer starten
                foreach (Timer t in _timers)
                {
                    if (!t.Enabled)
                    {
                        t.Start();

                        started = true;

                        break;
                    }
                }

                if (!started) timerStagged.Stop();
            }
        }
    }
}
