namespace Bridelor.Core.BridelorCreator
{
    /// <summary>
    /// Property names raised by the decision and cross-sequence steps.
    /// </summary>
    public static class PropertyChangedEvents
    {
        public const string CrossSequenceID = nameof(CrossSequenceID);
        public const string DecisionID = nameof(DecisionID);
        public const string MasterCrossSequenceID = nameof(MasterCrossSequenceID);
        public const string MasterSetter = nameof(MasterSetter);
        public const string Path1 = nameof(Path1);
        public const string Path2 = nameof(Path2);
    }
}
