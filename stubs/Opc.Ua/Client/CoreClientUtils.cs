// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
using Opc.Ua.StandIn;

namespace Opc.Ua.Client
{
    /// <summary>
    /// Helpers for clients.
    /// </summary>
    public static class CoreClientUtils
    {
        /// <summary>
        /// The endpoint of the server at the URL; throws BadNotConnected when no server runs there.
        /// The stand-in server has one endpoint that accepts any security, so useSecurity changes nothing.
        /// </summary>
        public static EndpointDescription SelectEndpoint(string discoveryUrl, bool useSecurity, int operationTimeout)
        {
            StandInServer server = StandInServer.Reach(discoveryUrl);
            return new EndpointDescription(server.EndpointUrl, new ApplicationDescription(server.ProductUri));
        }
    }
}
