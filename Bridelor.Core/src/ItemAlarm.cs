using System;
using System.Collections.Generic;

namespace Bridelor.Core
{
    /// <summary>
    /// A variable whose value is an alarm: a bool bit (active when true, or false when Inverted) or an
    /// integer code (active above zero) whose text comes from AlarmTexts. AlarmServer keeps the
    /// active ones in its collection and sets State and the times.
    /// </summary>
    public abstract class ItemAlarm : ItemVariable
    {
        private string m_alarmText = string.Empty;

        /// <summary>
        /// The text of the current code when AlarmTexts holds it, else the alarm's own text.
        /// </summary>
        public string AlarmText
        {
            get
            {
                if (IsAlarmTextInDicAvailable)
                    return AlarmTexts[Convert.ToInt32(Value)];
                return m_alarmText;
            }
            set
            {
                m_alarmText = value;
            }
        }

        /// <summary>
        /// Alarm code and its text.
        /// </summary>
        public Dictionary<int, string> AlarmTexts { get; set; }

        public bool IsAlarmTextInDicAvailable
        {
            get
            {
                object value = Value;
                if (AlarmTexts == null || value == null || value is bool || !(value is IConvertible))
                    return false;
                try
                {
                    return AlarmTexts.ContainsKey(Convert.ToInt32(value));
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// An integer code without a text in AlarmTexts raises no alarm.
        /// </summary>
        public bool ShowOnlyAlarmWithText { get; set; }

        /// <summary>
        /// Time of the value that raised or cleared the alarm.
        /// </summary>
        public abstract DateTime AlarmDateTime { get; }

        public DateTime AlarmInDateTime { get; set; }

        public DateTime AlarmOutDateTime { get; set; }

        public DateTime AlarmAckDateTime { get; set; }

        public int AlarmAckEmployeeID { get; set; }

        public AlarmState State { get; set; }

        public AlarmType Type { get; set; }

        public AlarmSeverity Severity { get; set; } = AlarmSeverity.Normal;

        public bool SystemAlarm { get; set; }

        /// <summary>
        /// An alarm is a warning exactly when its Type is AlarmType.Warning.
        /// </summary>
        public bool Warning
        {
            get { return Type == AlarmType.Warning; }
            set { Type = value ? AlarmType.Warning : (Type == AlarmType.Warning ? AlarmType.Alarm : Type); }
        }

        public bool Inverted { get; set; }

        public bool Disabled { get; set; }

        public bool EmailNotification { get; set; }
    }
}
