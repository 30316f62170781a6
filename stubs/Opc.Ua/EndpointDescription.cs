// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
namespace Opc.Ua
{
    /// <summary>
    /// An endpoint of a server: its URL, transport and security.
    /// </summary>
    public class EndpointDescription
    {
        internal EndpointDescription(string endpointUrl, ApplicationDescription server)
        {
            EndpointUrl = endpointUrl;
            Server = server;
        }

        internal string EndpointUrl { get; }

        public string TransportProfileUri { get; set; }

        public string SecurityPolicyUri { get; set; }

        public MessageSecurityMode SecurityMode { get; set; }

        public ApplicationDescription Server { get; }
    }
}
