// Stands in for Beckhoff's TwinCAT.Ads library and is not it: a small replacement written from the
// calls this project makes, backed by the in-memory StandInPlc.
namespace TwinCAT.Ads
{
    /// <summary>
    /// State of the PLC read by AdsClient.TryReadState. The callers only check the error code, so it
    /// carries nothing.
    /// </summary>
    public struct StateInfo
    {
    }
}
