using System;

namespace Bridelor.Core
{
    /// <summary>
    /// Carries the new value of an ItemVariable to its ValueChanged listeners.
    /// </summary>
    public class ItemValueChangedEventArgs : EventArgs
    {
        public ItemValueChangedEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }
}
