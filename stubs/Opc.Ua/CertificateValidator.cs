// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
namespace Opc.Ua
{
    /// <summary>
    /// Decides whether a server certificate is trusted. The stand-in server presents no certificate,
    /// so nothing is ever validated and CertificateValidation is not raised.
    /// </summary>
    public class CertificateValidator
    {
        public event CertificateValidationEventHandler CertificateValidation;

        public bool AutoAcceptUntrustedCertificates { get; set; }

        public bool RejectSHA1SignedCertificates { get; set; }

        public bool RejectUnknownRevocationStatus { get; set; }
    }
}
