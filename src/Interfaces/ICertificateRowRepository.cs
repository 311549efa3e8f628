/*
 * Repository for CertificateRow rows that adds nothing to the generic operations.
 */
using VELMELIA.Domain.Certificates;

namespace VELMELIA.Data.Database.Repositories.Interfaces
{
    public interface ICertificateRowRepository : IRepository<CertificateRow>
    {
    }
}
