// Stands in for Beckhoff's TwinCAT.Ads library and is not it: a small replacement written from the
// calls this project makes, backed by the in-memory StandInPlc.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TwinCAT.Ads
{
    /// <summary>
    /// Connection to the PLC at an AMS address, here the StandInPlc of that address. Symbols are
    /// reached through variable handles. A notification's first value comes through Notification
    /// after AddNotification has returned, on a thread of its own, as from the router's next
    /// notification cycle; each change then comes on the thread that made the change.
    /// </summary>
    public class AdsClient : IDisposable
    {
        /// <summary>
        /// Milliseconds from a registration to its first value: one notification cycle at most.
        /// </summary>
        private const int FirstValueDelay = 10;

        private readonly object m_lock = new object();
        // Keeps a first value from overtaking a change that was read after it.
        private readonly object m_deliveryLock = new object();
        private readonly Dictionary<uint, string> m_handles = new Dictionary<uint, string>();
        private readonly Dictionary<uint, (uint VariableHandle, string Symbol, Type Type, object UserData)> m_notifications = new Dictionary<uint, (uint, string, Type, object)>();
        // Registrations whose first value is still to come, reported together one cycle later.
        private readonly List<uint> m_firstValuesDue = new List<uint>();
        private uint m_lastHandle;
        private StandInPlc m_plc;

        public event EventHandler<AdsNotificationEventArgs> Notification;

        public void Connect(AmsAddress address)
        {
            Dispose();
            m_plc = StandInPlc.Get(address);
            m_plc.SymbolChanged += Plc_SymbolChanged;
        }

        public AdsErrorCode TryReadState(out StateInfo state)
        {
            state = new StateInfo();
            return m_plc != null ? AdsErrorCode.NoError : AdsErrorCode.ClientNotConnected;
        }

        public uint CreateVariableHandle(string symbolPath)
        {
            Plc();
            lock (m_lock)
            {
                m_handles.Add(++m_lastHandle, symbolPath);
                return m_lastHandle;
            }
        }

        /// <summary>
        /// Releases the handle and the notifications made on it.
        /// </summary>
        public void DeleteVariableHandle(uint variableHandle)
        {
            lock (m_lock)
            {
                m_handles.Remove(variableHandle);
                foreach (uint notification in m_notifications.Where(n => n.Value.VariableHandle == variableHandle).Select(n => n.Key).ToList())
                    m_notifications.Remove(notification);
            }
        }

        public object ReadAny(uint variableHandle, Type type)
        {
            return Plc().Read(Symbol(variableHandle), type);
        }

        /// <summary>
        /// For a string, args[0] is the PLC string length: a longer value is cut to it.
        /// </summary>
        public object ReadAny(uint variableHandle, Type type, int[] args)
        {
            object value = ReadAny(variableHandle, type);
            if (value is string text && args != null && args.Length > 0 && text.Length > args[0])
                return text.Substring(0, args[0]);
            return value;
        }

        public void WriteAny(uint variableHandle, object value)
        {
            Plc().Write(Symbol(variableHandle), value);
        }

        public void Write(uint variableHandle, ReadOnlyMemory<byte> data)
        {
            Plc().Write(Symbol(variableHandle), data.ToArray());
        }

        /// <summary>
        /// Registers for the symbol's value as the given type; userData comes back with each
        /// notification. Returns the notification handle.
        /// </summary>
        public uint AddNotification(uint variableHandle, Type type, object userData)
        {
            string symbol = Symbol(variableHandle);
            uint notification;
            lock (m_lock)
            {
                notification = ++m_lastHandle;
                m_notifications.Add(notification, (variableHandle, symbol, type, userData));
                m_firstValuesDue.Add(notification);
                if (m_firstValuesDue.Count == 1)
                    Task.Delay(FirstValueDelay).ContinueWith(t => NotifyFirstValues());
            }
            return notification;
        }

        /// <summary>
        /// Reports the current value of each registration due, unless it has ended or the value
        /// cannot be read as its type.
        /// </summary>
        private void NotifyFirstValues()
        {
            uint[] due;
            lock (m_lock)
            {
                due = m_firstValuesDue.ToArray();
                m_firstValuesDue.Clear();
            }
            foreach (uint notification in due)
            {
                (uint VariableHandle, string Symbol, Type Type, object UserData) registration;
                StandInPlc plc = m_plc;
                lock (m_lock)
                {
                    if (plc == null || !m_notifications.TryGetValue(notification, out registration))
                        continue;
                }
                lock (m_deliveryLock)
                {
                    object value;
                    try
                    {
                        value = plc.Read(registration.Symbol, registration.Type);
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                    Notification?.Invoke(this, new AdsNotificationEventArgs(notification, value, DateTime.Now, registration.UserData));
                }
            }
        }

        /// <summary>
        /// Closes the connection; its handles and notifications end with it.
        /// </summary>
        public void Dispose()
        {
            if (m_plc != null)
                m_plc.SymbolChanged -= Plc_SymbolChanged;
            m_plc = null;
            lock (m_lock)
            {
                m_handles.Clear();
                m_notifications.Clear();
            }
        }

        private StandInPlc Plc()
        {
            return m_plc ?? throw new InvalidOperationException("AdsClient is not connected.");
        }

        private string Symbol(uint variableHandle)
        {
            lock (m_lock)
            {
                if (m_handles.TryGetValue(variableHandle, out string symbol))
                    return symbol;
            }
            throw new ArgumentException("Unknown variable handle " + variableHandle + ".");
        }

        private void Plc_SymbolChanged(string symbol, object value, DateTime timeStamp)
        {
            List<KeyValuePair<uint, (uint VariableHandle, string Symbol, Type Type, object UserData)>> hits;
            lock (m_lock)
                hits = m_notifications.Where(n => string.Equals(n.Value.Symbol, symbol, StringComparison.OrdinalIgnoreCase)).ToList();
            foreach (var hit in hits)
            {
                object converted;
                try
                {
                    converted = StandInPlc.ConvertTo(value, hit.Value.Type);
                }
                catch (Exception)
                {
                    // A value that cannot be read as this registration's type is not reported to it.
                    continue;
                }
                lock (m_deliveryLock)
                    Notification?.Invoke(this, new AdsNotificationEventArgs(hit.Key, converted, timeStamp, hit.Value.UserData));
            }
        }
    }
}
