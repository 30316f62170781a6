// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
namespace Opc.Ua
{
    /// <summary>
    /// Result of an operation, one of <see cref="StatusCodes"/>.
    /// </summary>
    public struct StatusCode
    {
        internal StatusCode(uint code)
        {
            Code = code;
        }

        internal uint Code { get; }

        public static implicit operator StatusCode(uint code)
        {
            return new StatusCode(code);
        }

        public static bool IsBad(StatusCode code)
        {
            return (code.Code & 0x80000000) != 0;
        }

        /// <summary>
        /// The code's name, e.g. "Good" or "BadNodeIdUnknown".
        /// </summary>
        public override string ToString()
        {
            return StatusCodes.GetName(Code);
        }
    }
}
