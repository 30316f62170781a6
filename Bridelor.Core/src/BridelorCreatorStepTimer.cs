using Newtonsoft.Json;
using System.ComponentModel;

namespace Bridelor.Core
{
    /// <summary>
    /// Step that waits for a time: TimerValue in seconds, or the value of TimerParameter when one
    /// is set. Its timer system zone reports the elapsed time.
    /// </summary>
    [JsonObject(IsReference = true)]
    public class BridelorCreatorStepTimer : BridelorCreatorStepWithSystemZone
    {
        private BridelorCreatorParameter m_timerParameter;
        private double m_timerValue;

        [Browsable(false)]
        public BridelorCreatorParameter TimerParameter
        {
            get => m_timerParameter;
            set
            {
                if (Equals(m_timerParameter, value))
                {
                    return;
                }
                m_timerParameter = value;
                OnPropertyChanged(nameof(TimerParameter));
            }
        }

        [Browsable(false)]
        public double TimerValue
        {
            get => m_timerValue;
            set
            {
                if (m_timerValue == value)
                {
                    return;
                }
                m_timerValue = value;
                OnPropertyChanged(nameof(TimerValue));
            }
        }
    }
}
