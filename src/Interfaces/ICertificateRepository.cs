/*
 * Certificate repository with lookup, update and delete by key; lookup fills BoardTests, and
 * delete also removes the certificate's board tests.
 */
using System.Threading.Tasks;
using VELMELIA.Domain.Certificates;

namespace VELMELIA.Data.Database.Repositories.Interfaces
{
    public interface ICertificateRepository : IRepository<Certificate>
    {
        Task<Certificate> GetCertificate(string certId);

        Task UpdateCertificate(Certificate certificate);

        Task DeleteCertificate(string certId);
    }
}
