// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
namespace Opc.Ua
{
    /// <summary>
    /// A status code with the text that explains it.
    /// </summary>
    public class ServiceResult
    {
        private readonly string m_text;

        internal ServiceResult(StatusCode code, string text)
        {
            StatusCode = code;
            m_text = text;
        }

        internal StatusCode StatusCode { get; }

        /// <summary>
        /// True for bad and uncertain codes.
        /// </summary>
        public static bool IsNotGood(ServiceResult result)
        {
            return (result.StatusCode.Code & 0xC0000000) != 0;
        }

        public override string ToString()
        {
            return StatusCode.ToString();
        }

        public string ToLongString()
        {
            return string.IsNullOrEmpty(m_text) ? ToString() : ToString() + ": " + m_text;
        }
    }
}
