// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
using System;
using System.Threading;

namespace Opc.Ua.Client
{
    /// <summary>
    /// Reconnects a session whose server went away: it retries every reconnect period until a server
    /// runs at the session's URL again, then calls back with Session set.
    /// </summary>
    public class SessionReconnectHandler : IDisposable
    {
        private Timer m_timer;
        private Session m_session;
        private EventHandler m_callback;
        private int m_reconnectPeriod;

        public SessionReconnectHandler(bool reconnectAbort, int maxReconnectPeriod)
        {
        }

        /// <summary>
        /// The reconnected session; null until the reconnect succeeded.
        /// </summary>
        public ISession Session { get; private set; }

        public void BeginReconnect(ISession session, int reconnectPeriod, EventHandler callback)
        {
            m_session = (Session)session;
            m_reconnectPeriod = reconnectPeriod;
            m_callback = callback;
            m_timer = new Timer(OnTimer, null, reconnectPeriod, Timeout.Infinite);
        }

        private void OnTimer(object state)
        {
            if (!m_session.Reactivate())
            {
                m_timer?.Change(m_reconnectPeriod, Timeout.Infinite);
                return;
            }
            Session = m_session;
            m_callback(this, EventArgs.Empty);
        }

        public void Dispose()
        {
            m_timer?.Dispose();
            m_timer = null;
        }
    }
}
