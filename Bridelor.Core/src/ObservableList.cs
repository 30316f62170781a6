using System;
using System.Collections.ObjectModel;

namespace Bridelor.Core
{
    /// <summary>
    /// Collection that reports every added item through ItemAdded, so a control can register with
    /// the user management as soon as it gets a usergroup.
    /// </summary>
    public class ObservableList<T> : Collection<T>
    {
        public event EventHandler ItemAdded;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            ItemAdded?.Invoke(this, EventArgs.Empty);
        }
    }
}
