// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace Opc.Ua
{
    /// <summary>
    /// The application's own certificate: its store and subject name.
    /// </summary>
    public class CertificateIdentifier : CertificateStoreIdentifier
    {
        public string SubjectName { get; set; }

        /// <summary>
        /// Looks the certificate up in its X509 store by subject name; null when it is not there.
        /// </summary>
        public Task<X509Certificate2> Find(bool needPrivateKey)
        {
            return Task.Run(() =>
            {
                using (X509Store store = OpenX509Store(StorePath, OpenFlags.ReadOnly))
                {
                    foreach (X509Certificate2 certificate in store.Certificates)
                    {
                        if (certificate.GetNameInfo(X509NameType.SimpleName, false) == SubjectName && (!needPrivateKey || certificate.HasPrivateKey))
                        {
                            return certificate;
                        }
                    }
                }
                return null;
            });
        }
    }
}
