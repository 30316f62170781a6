// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Opc.Ua.Client
{
    /// <summary>
    /// A node attribute watched by a subscription. New values are queued (at most QueueSize, at
    /// least one) and announced by Notification on a thread-pool thread.
    /// </summary>
    public class MonitoredItem
    {
        private readonly Queue<DataValue> m_values = new Queue<DataValue>();

        public MonitoredItem(MonitoredItem template)
        {
            if (template != null)
            {
                MonitoringMode = template.MonitoringMode;
                AttributeId = template.AttributeId;
                SamplingInterval = template.SamplingInterval;
                QueueSize = template.QueueSize;
                DiscardOldest = template.DiscardOldest;
            }
        }

        public event MonitoredItemNotificationEventHandler Notification;

        public MonitoringMode MonitoringMode { get; set; }

        public string DisplayName { get; set; }

        public NodeId StartNodeId { get; set; }

        /// <summary>
        /// The node watched; without relative paths it is the start node.
        /// </summary>
        public NodeId ResolvedNodeId
        {
            get { return StartNodeId; }
        }

        public uint AttributeId { get; set; }

        public int SamplingInterval { get; set; }

        public uint QueueSize { get; set; }

        public bool DiscardOldest { get; set; }

        public object Handle { get; set; }

        /// <summary>
        /// Takes the queued values, oldest first.
        /// </summary>
        public IList<DataValue> DequeueValues()
        {
            lock (m_values)
            {
                List<DataValue> values = new List<DataValue>(m_values);
                m_values.Clear();
                return values;
            }
        }

        internal void Enqueue(DataValue value)
        {
            lock (m_values)
            {
                if (m_values.Count >= Math.Max(1, QueueSize))
                {
                    if (!DiscardOldest)
                    {
                        return;
                    }
                    m_values.Dequeue();
                }
                m_values.Enqueue(value.Copy());
            }
            ThreadPool.QueueUserWorkItem(state => Notification?.Invoke(this, new MonitoredItemNotificationEventArgs()));
        }
    }
}
