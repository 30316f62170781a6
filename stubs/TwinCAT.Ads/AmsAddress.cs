// Stands in for Beckhoff's TwinCAT.Ads library and is not it: a small replacement written from the
// calls this project makes, backed by the in-memory StandInPlc.
namespace TwinCAT.Ads
{
    /// <summary>
    /// Address of a PLC runtime: AMS net id and port. An empty net id means the local system. Equal
    /// addresses compare equal; settable properties let it round-trip through JSON.
    /// </summary>
    public class AmsAddress
    {
        public AmsAddress()
        {
        }

        public AmsAddress(string netId, int port)
        {
            NetId = netId;
            Port = port;
        }

        public string NetId { get; set; }

        public int Port { get; set; }

        public AmsAddress Clone()
        {
            return new AmsAddress(NetId, Port);
        }

        public override bool Equals(object obj)
        {
            return obj is AmsAddress other && (other.NetId ?? string.Empty) == (NetId ?? string.Empty) && other.Port == Port;
        }

        public override int GetHashCode()
        {
            return (NetId ?? string.Empty).GetHashCode() ^ Port;
        }
    }
}
