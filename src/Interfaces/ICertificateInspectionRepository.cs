/*
 * Repository for CertificateInspection rows that adds nothing to the generic operations.
 */
using VELMELIA.Domain.Certificates;

namespace VELMELIA.Data.Database.Repositories.Interfaces
{
    public interface ICertificateInspectionRepository : IRepository<CertificateInspection>
    {
    }
}
