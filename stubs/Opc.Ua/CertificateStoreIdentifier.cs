// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
using System;
using System.Security.Cryptography.X509Certificates;

namespace Opc.Ua
{
    /// <summary>
    /// A certificate store: StoreType "X509Store" with StorePath "Location\Name" (e.g. CurrentUser\My),
    /// or "Directory" with a folder.
    /// </summary>
    public class CertificateStoreIdentifier
    {
        public string StoreType { get; set; }

        public string StorePath { get; set; }

        /// <summary>
        /// Opens an X509Store path such as CurrentUser\My.
        /// </summary>
        internal static X509Store OpenX509Store(string storePath, OpenFlags flags)
        {
            string[] parts = storePath.Split('\\');
            X509Store store = new X509Store(parts[1], (StoreLocation)Enum.Parse(typeof(StoreLocation), parts[0]));
            store.Open(flags);
            return store;
        }
    }
}
