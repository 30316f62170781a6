// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
using System;

namespace Opc.Ua.Client
{
    public delegate void KeepAliveEventHandler(ISession session, KeepAliveEventArgs e);

    /// <summary>
    /// Result of a keep-alive: bad while the server cannot be reached.
    /// </summary>
    public class KeepAliveEventArgs : EventArgs
    {
        internal KeepAliveEventArgs(ServiceResult status)
        {
            Status = status;
        }

        public ServiceResult Status { get; }
    }
}
