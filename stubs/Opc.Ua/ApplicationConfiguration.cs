// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
using System.Threading.Tasks;

namespace Opc.Ua
{
    /// <summary>
    /// Settings of an OPC UA application.
    /// </summary>
    public class ApplicationConfiguration
    {
        public string ApplicationName { get; set; }

        public ApplicationType ApplicationType { get; set; }

        public string ApplicationUri { get; set; }

        public string ProductUri { get; set; }

        public SecurityConfiguration SecurityConfiguration { get; set; }

        public ServerConfiguration ServerConfiguration { get; set; }

        public ClientConfiguration ClientConfiguration { get; set; }

        public CertificateValidator CertificateValidator { get; } = new CertificateValidator();

        /// <summary>
        /// Fails when a setting the application needs is missing.
        /// </summary>
        public Task Validate(ApplicationType applicationType)
        {
            if (string.IsNullOrEmpty(ApplicationName) || SecurityConfiguration?.ApplicationCertificate == null
                || (applicationType == ApplicationType.Client && ClientConfiguration == null))
            {
                return Task.FromException(new ServiceResultException(StatusCodes.BadConfigurationError, "The application configuration is incomplete."));
            }
            return Task.CompletedTask;
        }
    }
}
