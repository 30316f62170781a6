// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
namespace Opc.Ua
{
    /// <summary>
    /// Description of the server application behind an endpoint.
    /// </summary>
    public class ApplicationDescription
    {
        internal ApplicationDescription(string productUri)
        {
            ProductUri = productUri;
        }

        public string ProductUri { get; }
    }
}
