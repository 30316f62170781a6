/*
 * Carries the outcome of one collector write: the success flag, the completion time and the write
 * duration in milliseconds.
 */
using System;

namespace Bridelor.Core.DataCollector
{
    public class WriteSqlDataCompletedEventArgs : EventArgs
    {
        public WriteSqlDataCompletedEventArgs(bool Successful, DateTime Timestamp, double Period)
        {
            this.Successful = Successful;
            this.Timestamp = Timestamp;
            this.Period = Period;
        }

        public bool Successful
        {
            get;
            set;
        }

        public DateTime Timestamp
        {
            get;
            set;
        }

        public double Period
        {
            get;
            set;
        }

        /// <summary>
        /// Example: success, a timestamp and 12.35 give "write sql data successful:
        /// &lt;timestamp&gt; (12.35ms)", both values formatted in the current culture.
        /// </summary>
        public string Message
        {
            get
            {
                return "write sql data " + (Successful ? "successful" : "failed") + ": " + Timestamp.ToString() + " (" + Period.ToString() + "ms)";
            }
        }
    }
}
