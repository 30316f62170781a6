// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
namespace Opc.Ua
{
    /// <summary>
    /// Where the application's certificate and its trusted certificates are kept.
    /// </summary>
    public class SecurityConfiguration
    {
        public CertificateIdentifier ApplicationCertificate { get; set; }

        public CertificateStoreIdentifier TrustedPeerCertificates { get; } = new CertificateStoreIdentifier();

        public CertificateStoreIdentifier TrustedIssuerCertificates { get; } = new CertificateStoreIdentifier();

        public bool AutoAcceptUntrustedCertificates { get; set; }
    }
}
