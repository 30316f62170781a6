/*
 * Orders hardware zones by their HMI header button text, ordinal and ignoring case; a null zone on
 * either side throws ArgumentException instead of being sorted.
 */
using Bridelor.Core;
using System;
using System.Collections.Generic;

namespace GarreZa.HMI
{
    internal class HwZoneHmiHeaderButtonTextComparer<T> : IComparer<BridelorCreatorHwZone>
    {
        public int Compare(BridelorCreatorHwZone x, BridelorCreatorHwZone y)
        {
            if (x == null || y == null)
            {
                throw new ArgumentException("Arguments cannot be null");
            }
            return String.Compare(x.HmiHeaderButtonText, y.HmiHeaderButtonText, StringComparison.OrdinalIgnoreCase);
        }
    }
}
