using Bridelor.Core.Controls;

namespace GarreZa.HMI
{
    /// <summary>
    /// Alarm history page of the main form. FormMain attaches its way back to the zones to the
    /// history list's m_pbBack.
    /// </summary>
    public class ControlAlarmHistory : UserControl
    {
        public AlarmListHistoryModern AlarmHistory;

        public ControlAlarmHistory()
        {
            AlarmHistory = new AlarmListHistoryModern();
            AlarmHistory.Dock = DockStyle.Fill;
            AlarmHistory.Name = "AlarmHistory";
            Controls.Add(AlarmHistory);
        }
    }
}
