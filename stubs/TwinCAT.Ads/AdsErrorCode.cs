// Stands in for Beckhoff's TwinCAT.Ads library and is not it: a small replacement written from the
// calls this project makes, backed by the in-memory StandInPlc.
namespace TwinCAT.Ads
{
    /// <summary>
    /// Result of an ADS request.
    /// </summary>
    public enum AdsErrorCode
    {
        NoError = 0,
        ClientNotConnected = 1
    }
}
