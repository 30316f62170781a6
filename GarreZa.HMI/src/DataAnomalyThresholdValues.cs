/*
 * Serializable pair of lower and upper bounds, filled through the constructor, that
 * MachineDataColumn hands out per value category.
 */
using System;

namespace GarreZa.HMI
{
    [Serializable]
    public class DataAnomalyThresholdValues
    {
        public DataAnomalyThresholdValues(double MinThresholdValue, double MaxThresholdValue)
        {
            this.MinValue = MinThresholdValue;
            this.MaxValue = MaxThresholdValue;
        }

        public double MinValue { get; set; }
        public double MaxValue { get;set; }
    }
}
