using System;

namespace Bridelor.Core
{
    /// <summary>
    /// Contains system alarms that are created internally by the application.
    /// </summary>
    public class ItemInternAlarm : ItemAlarm
    {
        private string m_name = string.Empty;
        private DateTime m_alarmDateTime;
        private object m_value;
        private string controllerAddress = "local";

        /// <summary>
        /// Adds a internal alarm to the list
        /// </summary>
        /// <param name="Name">Name of the alarm for identification</param>
        /// <param name="AlarmText">The alarm text that will appear in the table</param>
        /// <param name="EmailNotification">Sends alarm as email to all recipients in the list</param>
        public ItemInternAlarm(string Name, string AlarmText, bool EmailNotification)
        {
            m_name = Name;
            SystemAlarm = true;
            // The alarm time is the moment of construction and has no setter.
            m_alarmDateTime = DateTime.Now;
            this.AlarmText = AlarmText;
            // The e-mail is sent from inside the constructor, after AlarmText is set so the
            // message can carry the text.
            if (EmailNotification)
                EMailServer.SendAlarmEmail(this);
        }

        #region Properties

        /// <summary>
        /// Read-only, so the time cannot drift after creation.
        /// </summary>
        public override DateTime AlarmDateTime
        {
            get
            {
                return m_alarmDateTime;
            }
        }

        public override object Value
        {
            get
            {
                return m_value;
            }
            set
            {
                m_value = value;
            }
        }

        /// <summary>
        /// Name of the alarm, same as the name in constructor
        /// </summary>
        public override string Name
        {
            get
            {
                return m_name;
            }
            set
            {
                m_name = value;
            }
        }

        /// <summary>
        /// Controller addresse
        /// </summary>
        public override string ControllerAddress
        {
            get
            {
                return controllerAddress;
            }
            set
            {
                controllerAddress = value;
            }
        }

        #endregion
    }
}
