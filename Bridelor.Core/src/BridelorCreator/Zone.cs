namespace Bridelor.Core.BridelorCreator
{
    /// <summary>
    /// Zone values that a step holds for a zone (step.ZoneValues[zone.ZoneValueIndex]). 0 means the
    /// zone is not used in the step; the system-zone helpers write 1 and 2, the jump slots use 13 and
    /// 21 to 26 and the repeater cancel 14. The values are stored in project files.
    /// </summary>
    public static class Zone
    {
        /// <summary>
        /// Operand of a decision step: the zone decides for path 1 or for path 2.
        /// </summary>
        public enum Process : ushort
        {
            DecisionOperand = 15,
            DecisionOperand2 = 16
        }

        /// <summary>
        /// Marks, on a cross-sequence master getter, the zone assigned to its master setter.
        /// </summary>
        public enum Assignment : ushort
        {
            CrossSequenceMasterSetterAssignment = 17
        }
    }
}
