// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Opc.Ua.Client
{
    /// <summary>
    /// Monitored items of a session. Once created and with publishing enabled, each applied item in
    /// Reporting mode on the Value attribute gets its node's current value and then every change,
    /// delivered at once rather than per publishing interval.
    /// </summary>
    public class Subscription : IDisposable
    {
        private readonly List<MonitoredItem> m_items = new List<MonitoredItem>();
        private List<MonitoredItem> m_applied = new List<MonitoredItem>();
        private bool m_created;

        public Subscription(Subscription template)
        {
            if (template != null)
            {
                PublishingEnabled = template.PublishingEnabled;
                PublishingInterval = template.PublishingInterval;
            }
            DefaultItem = new MonitoredItem(template?.DefaultItem);
        }

        public bool PublishingEnabled { get; set; }

        public int PublishingInterval { get; set; }

        /// <summary>
        /// Template for new monitored items.
        /// </summary>
        public MonitoredItem DefaultItem { get; }

        /// <summary>
        /// Every item added, applied or not.
        /// </summary>
        public IEnumerable<MonitoredItem> MonitoredItems
        {
            get
            {
                lock (m_items)
                {
                    return m_items.ToArray();
                }
            }
        }

        internal Session Session { get; set; }

        public void Create()
        {
            if (Session == null)
            {
                throw new ServiceResultException(StatusCodes.BadSubscriptionIdInvalid, "The subscription was not added to a session.");
            }
            m_created = true;
        }

        public void AddItem(MonitoredItem monitoredItem)
        {
            lock (m_items)
            {
                if (!m_items.Contains(monitoredItem))
                {
                    m_items.Add(monitoredItem);
                }
            }
        }

        public void RemoveItem(MonitoredItem monitoredItem)
        {
            lock (m_items)
            {
                m_items.Remove(monitoredItem);
            }
        }

        /// <summary>
        /// Hands the added and removed items to the server; each newly applied item receives its
        /// node's current value.
        /// </summary>
        public void ApplyChanges()
        {
            if (!m_created)
            {
                throw new ServiceResultException(StatusCodes.BadSubscriptionIdInvalid, "The subscription was not created.");
            }
            MonitoredItem[] added;
            lock (m_items)
            {
                added = m_items.Except(m_applied).ToArray();
                m_applied = new List<MonitoredItem>(m_items);
            }
            SendCurrentValues(added);
        }

        /// <summary>
        /// Sends the current values again, after the session found its server back.
        /// </summary>
        internal void Republish()
        {
            SendCurrentValues(Applied());
        }

        internal void Publish(NodeId nodeId, DataValue value)
        {
            foreach (MonitoredItem item in Applied())
            {
                if (IsReporting(item) && item.ResolvedNodeId == nodeId)
                {
                    item.Enqueue(value);
                }
            }
        }

        private void SendCurrentValues(IEnumerable<MonitoredItem> items)
        {
            foreach (MonitoredItem item in items)
            {
                // An item on a node the server does not hold gets no value.
                DataValue value = IsReporting(item) ? Session.Server.TryRead(item.ResolvedNodeId) : null;
                if (value != null)
                {
                    item.Enqueue(value);
                }
            }
        }

        private MonitoredItem[] Applied()
        {
            lock (m_items)
            {
                return m_applied.ToArray();
            }
        }

        private bool IsReporting(MonitoredItem item)
        {
            return m_created && PublishingEnabled && item.MonitoringMode == MonitoringMode.Reporting && item.AttributeId == Attributes.Value;
        }

        public void Dispose()
        {
            m_created = false;
            Session?.RemoveSubscription(this);
            Session = null;
        }
    }
}
