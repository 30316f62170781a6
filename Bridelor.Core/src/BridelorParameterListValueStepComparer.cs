/*
 * Orders values by their step's NewID, ascending, but places negative IDs after all non-negative
 * ones; negatives are ordered among themselves by value. Example: IDs -1, 3, 0, -5 sort as 0, 3,
 * -5, -1. Both values must have a Step, since it is dereferenced.
 */
using System.Collections.Generic;

namespace Bridelor.Core
{
    public class BridelorParameterListValueStepComparer : IComparer<BridelorParameterListValue>
    {
        #region IComparer<BridelorParameterListValue> Members

        public int Compare(BridelorParameterListValue x, BridelorParameterListValue y)
        {
            if (x.Step.NewID == y.Step.NewID)
            {
                return 0;
            }

            if (x.Step.NewID < 0 && y.Step.NewID >= 0)
            {
                return 1;
            }
            else if(y.Step.NewID < 0 && x.Step.NewID >= 0)
            {
                return -1;
            }
            else if (x.Step.NewID > y.Step.NewID)
            {
                return 1;
            }
            else if (x.Step.NewID < y.Step.NewID)
            {
                return -1;
            }
        
            return 0;
        }

        #endregion
    }
}
