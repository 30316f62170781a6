// Stands in for Beckhoff's TwinCAT.Ads library and is not it: a small replacement written from the
// calls this project makes, backed by the in-memory StandInPlc.
using System.IO;

namespace TwinCAT.Ads
{
    /// <summary>
    /// A byte buffer of fixed length for raw reads and writes.
    /// </summary>
    public class AdsStream : MemoryStream
    {
        public AdsStream(int length)
            : base(new byte[length], 0, length, true, true)
        {
        }
    }
}
