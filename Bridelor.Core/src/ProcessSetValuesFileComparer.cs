using System.Collections.Generic;

namespace Bridelor.Core
{
    /// <summary>
    /// Sorts process set values files newest first by SaveDate.
    /// </summary>
    public class ProcessSetValuesFileComparer : IComparer<ProcessSetValuesFile>
    {
        public int Compare(ProcessSetValuesFile x, ProcessSetValuesFile y)
        {
            return y.SaveDate.CompareTo(x.SaveDate);
        }
    }
}
