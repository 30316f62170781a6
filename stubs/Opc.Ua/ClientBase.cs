// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
using System.Collections;

namespace Opc.Ua
{
    /// <summary>
    /// Checks of service responses.
    /// </summary>
    public static class ClientBase
    {
        /// <summary>
        /// Throws unless the response holds one result per request element.
        /// </summary>
        public static void ValidateResponse(IList response, IList request)
        {
            if (response == null || request == null || response.Count != request.Count)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "The response does not hold one result per request.");
            }
        }
    }
}
