/*
 * Orders creator sequences by HmiHeaderButtonText, using ordinal, case-insensitive comparison.
 */
namespace GarreZa.HMI
{
    using System.Collections.Generic;

    internal class SeqHmiHeaderButtonTextComparer<T> : IComparer<Bridelor.Core.BridelorCreatorSequence>
    {
        public int Compare(Bridelor.Core.BridelorCreatorSequence x, Bridelor.Core.BridelorCreatorSequence y)
        {
            // A null sequence throws ArgumentException rather than sorting first.
            if (x == null || y == null)
                throw new System.ArgumentException("Arguments cannot be null");
            return string.Compare(x.HmiHeaderButtonText, y.HmiHeaderButtonText,
                System.StringComparison.OrdinalIgnoreCase);
        }

    }
}
