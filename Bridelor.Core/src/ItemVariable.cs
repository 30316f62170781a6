using System;
using System.Threading;

namespace Bridelor.Core
{
    /// <summary>
    /// Base of every variable the HMI reads and writes: PLC items (ADS, OPC UA) and internal items.
    /// Value changes are raised through ValueChanged, posted to the sync context captured by the
    /// derived item when it has one.
    /// </summary>
    [Serializable]
    public abstract class ItemVariable : IVariable
    {
        [field: NonSerialized]
        public event EventHandler<ItemValueChangedEventArgs> ValueChanged;

        [NonSerialized]
        protected SynchronizationContext syncContext;

        [NonSerialized]
        private IProcessValueHistory m_processValueHistory;

        public abstract object Value { get; set; }

        /// <summary>
        /// Symbol path of the variable in the PLC, or the name of an internal variable.
        /// </summary>
        public abstract string Name { get; set; }

        public abstract string ControllerAddress { get; set; }

        public virtual DateTime ValueTimeStamp { get; set; }

        /// <summary>
        /// Reads the value from its source and waits for it.
        /// </summary>
        public virtual object GetValueSync()
        {
            return Value;
        }

        public virtual ItemVariable[] ArrayElements
        {
            get { return null; }
        }

        public object LimitMin { get; set; }

        public object LimitMax { get; set; }

        /// <summary>
        /// History that records writes of this value (set values changed on the HMI).
        /// </summary>
        public IProcessValueHistory ProcessValueHistory
        {
            get { return m_processValueHistory; }
            set { m_processValueHistory = value; }
        }

        public object Tag { get; set; }

        public bool IgnoreInProcessSetVariableServer { get; set; }

        /// <summary>
        /// The value as shown; no scale is set on any item, so it equals Value.
        /// </summary>
        public object ValueScaled
        {
            get { return Value; }
        }

        protected void OnValueResultChanged(object value, object oldValue)
        {
            OnValueResultChanged(value, DateTime.Now, oldValue);
        }

        /// <summary>
        /// Raises ValueChanged on the captured sync context; a history that asks for it also records
        /// the change coming from the PLC.
        /// </summary>
        protected void OnValueResultChanged(object value, DateTime timestamp, object oldValue)
        {
            if (m_processValueHistory != null && m_processValueHistory.WriteOnValueChangedFromPLC && !Equals(value, oldValue))
            {
                try
                {
                    m_processValueHistory.WriteValue(Convert.ToDouble(value), Convert.ToDouble(oldValue), ControllerAddress + "." + Name);
                }
                catch (Exception ex)
                {
                    Logging.Write(ex);
                }
            }

            EventHandler<ItemValueChangedEventArgs> handler = ValueChanged;
            if (handler == null)
                return;
            if (syncContext != null && syncContext != SynchronizationContext.Current)
                syncContext.Post(delegate { handler(this, new ItemValueChangedEventArgs(value)); }, null);
            else
                handler(this, new ItemValueChangedEventArgs(value));
        }

        /// <summary>
        /// Registers the item with its controller.
        /// </summary>
        internal virtual void AddToInternalVariableList()
        {
        }
    }
}
