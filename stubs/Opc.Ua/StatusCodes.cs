// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
using System.Reflection;

namespace Opc.Ua
{
    /// <summary>
    /// The status codes this library and its stand-in server give. The top bit marks a bad code.
    /// </summary>
    public static class StatusCodes
    {
        public const uint Good = 0;
        public const uint BadUnexpectedError = 0x80010000;
        public const uint BadConfigurationError = 0x80020000;
        public const uint BadNotConnected = 0x80030000;
        public const uint BadNodeIdUnknown = 0x80040000;
        public const uint BadAttributeIdInvalid = 0x80050000;
        public const uint BadTypeMismatch = 0x80060000;
        public const uint BadSubscriptionIdInvalid = 0x80070000;

        internal static string GetName(uint code)
        {
            foreach (FieldInfo field in typeof(StatusCodes).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if ((uint)field.GetValue(null) == code)
                {
                    return field.Name;
                }
            }
            return "0x" + code.ToString("X8");
        }
    }
}
