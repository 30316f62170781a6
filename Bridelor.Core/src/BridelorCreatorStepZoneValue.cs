namespace Bridelor.Core
{
    /// <summary>
    /// What a step does with a zone, as held in step.ZoneValues[zone.ZoneValueIndex] and shown in
    /// the sequence's system layer. 0 means the zone is not used in the step; the system-zone
    /// helpers write 1 (interlock) and 2 (switched); a jump step uses 13 and 21 to 26 for its six
    /// jump slots.
    /// </summary>
    public enum BridelorCreatorStepZoneValue : ushort
    {
        ZONE_INTERLOCK = 1,
        ZONE_INTERLOCK_SWITCHED = 2,
        ZONE_INTERLOCK_MIRRORED = 3,
        ZONE_INTERLOCK_CUSTOM = 4,
        ZONE_INTERLOCK_DELAYEDON = 5,
        ZONE_INTERLOCK_DELAYEDOFF = 6,
        ZONE_INTERLOCK_JUMP = 13,
        OUT_TOGGLE = 21,
        OUT_CONSTANTLY = 22,
        OUT_PULSE = 23,
        OUT_DELAYEDON = 24,
        OUT_DELAYEDOFF = 25,
        OUT_CUSTOM = 26
    }
}
