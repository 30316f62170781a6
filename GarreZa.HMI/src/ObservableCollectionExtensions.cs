using System.Collections.ObjectModel;

namespace GarreZa.HMI
{
    /// <summary>
    /// Sorting for ObservableCollection that keeps the collection instance, so handlers attached to
    /// it stay attached.
    /// </summary>
    public static class ObservableCollectionExtensions
    {
        /// <summary>
        /// Sorts in place with Move, stable for items the comparer finds equal.
        /// </summary>
        public static void Sort<T>(this ObservableCollection<T> collection, IComparer<T> comparer)
        {
            List<T> sorted = collection.OrderBy(item => item, comparer).ToList();

            for (int i = 0; i < sorted.Count; i++)
            {
                // Items before i are already in place, so the search starts at i.
                int oldIndex = i;
                while (!Equals(collection[oldIndex], sorted[i]))
                {
                    oldIndex++;
                }

                if (oldIndex != i)
                {
                    collection.Move(oldIndex, i);
                }
            }
        }
    }
}
