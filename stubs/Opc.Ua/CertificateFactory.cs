// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Opc.Ua
{
    /// <summary>
    /// Makes application certificates.
    /// </summary>
    public static class CertificateFactory
    {
        /// <summary>
        /// Makes a self-signed RSA certificate for the application (its URI and domain names as
        /// alternative names) and adds it to the given X509 store.
        /// </summary>
        public static X509Certificate2 CreateCertificate(string storeType, string storePath, string password, string applicationUri, string applicationName,
            string subjectName, IList<string> domainNames, int keySize, DateTime startTime, int lifetimeInMonths, int hashSizeInBits, bool isCA)
        {
            using (RSA rsa = RSA.Create(keySize))
            {
                CertificateRequest request = new CertificateRequest("CN=" + subjectName, rsa, hashSizeInBits > 256 ? HashAlgorithmName.SHA512 : HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                SubjectAlternativeNameBuilder alternativeNames = new SubjectAlternativeNameBuilder();
                alternativeNames.AddUri(new Uri(applicationUri));
                foreach (string domainName in domainNames ?? new string[0])
                {
                    alternativeNames.AddDnsName(domainName);
                }
                request.CertificateExtensions.Add(alternativeNames.Build());
                request.CertificateExtensions.Add(new X509BasicConstraintsExtension(isCA, false, 0, true));

                X509Certificate2 certificate = request.CreateSelfSigned(startTime, startTime.AddMonths(lifetimeInMonths));
                certificate = new X509Certificate2(certificate.Export(X509ContentType.Pfx, password), password, X509KeyStorageFlags.PersistKeySet);
                using (X509Store store = CertificateStoreIdentifier.OpenX509Store(storePath, OpenFlags.ReadWrite))
                {
                    store.Add(certificate);
                }
                return certificate;
            }
        }
    }
}
