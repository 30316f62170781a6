using Bridelor.Core;

namespace GarreZa.HMI
{
    /// <summary>
    /// One shared 500 ms pulse for blinking lamps and periodic re-evaluation. Each tick toggles
    /// VarPulse500ms and then raises Pulse500ms. The timer is a WinForms timer, so both run on the UI
    /// thread that first called InitPulse.
    /// </summary>
    public static class PulseHelper
    {
        private static System.Windows.Forms.Timer m_timer;

        public static event Action Pulse500ms;

        public static ItemVariable VarPulse500ms { get; private set; }

        /// <summary>
        /// Creates the variable and starts the timer on the first call; later calls do nothing.
        /// </summary>
        public static void InitPulse()
        {
            if (m_timer != null)
            {
                return;
            }

            VarPulse500ms = new ItemIntern("VarPulse500ms", false, false);

            m_timer = new System.Windows.Forms.Timer();
            m_timer.Interval = 500;
            m_timer.Tick += Timer_Tick;
            m_timer.Start();
        }

        private static void Timer_Tick(object sender, EventArgs e)
        {
            VarPulse500ms.Value = !(bool)VarPulse500ms.Value;
            Pulse500ms?.Invoke();
        }
    }
}
