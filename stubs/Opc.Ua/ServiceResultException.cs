// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
using System;

namespace Opc.Ua
{
    /// <summary>
    /// Thrown when a service call fails with a bad status code.
    /// </summary>
    public class ServiceResultException : Exception
    {
        public ServiceResultException(StatusCode code)
            : base(code.ToString())
        {
        }

        internal ServiceResultException(StatusCode code, string message)
            : base(code + ": " + message)
        {
        }

        /// <summary>
        /// The result that caused this one; null when the failure has no further cause.
        /// </summary>
        public ServiceResult InnerResult { get; }
    }
}
