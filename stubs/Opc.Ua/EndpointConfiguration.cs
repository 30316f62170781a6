// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
namespace Opc.Ua
{
    /// <summary>
    /// Transport settings of an endpoint taken from the application configuration; the in-process
    /// transport needs none.
    /// </summary>
    public class EndpointConfiguration
    {
        public static EndpointConfiguration Create(ApplicationConfiguration applicationConfiguration)
        {
            return new EndpointConfiguration();
        }
    }
}
