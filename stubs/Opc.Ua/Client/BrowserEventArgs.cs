// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
using System;

namespace Opc.Ua.Client
{
    public delegate void BrowserEventHandler(Browser sender, BrowserEventArgs e);

    /// <summary>
    /// Raised when a browse has more references than one answer holds.
    /// </summary>
    public class BrowserEventArgs : EventArgs
    {
        internal BrowserEventArgs()
        {
        }

        public bool ContinueUntilDone { get; set; }
    }
}
