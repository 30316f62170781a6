// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
using System;
using System.Security.Cryptography.X509Certificates;

namespace Opc.Ua
{
    public delegate void CertificateValidationEventHandler(CertificateValidator sender, CertificateValidationEventArgs e);

    /// <summary>
    /// An untrusted certificate; a handler accepts it by setting Accept.
    /// </summary>
    public class CertificateValidationEventArgs : EventArgs
    {
        internal CertificateValidationEventArgs(X509Certificate2 certificate)
        {
            Certificate = certificate;
        }

        public bool Accept { get; set; }

        public bool AcceptAll { get; set; }

        public X509Certificate2 Certificate { get; }
    }
}
