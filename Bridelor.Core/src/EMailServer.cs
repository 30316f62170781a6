namespace Bridelor.Core
{
    /// <summary>
    /// Alarm e-mails. The application holds no mail server or recipients, so an alarm meant for
    /// e-mail is written to the log instead of being sent.
    /// </summary>
    public static class EMailServer
    {
        public static void SendAlarmEmail(ItemAlarm itemAlarm)
        {
            Logging.Write("EMailServer: no mail settings, alarm not sent by e-mail: " + itemAlarm.AlarmText);
        }
    }
}
