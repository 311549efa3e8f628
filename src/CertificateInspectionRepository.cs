/*
 * Binds the generic base repository to CertificateInspection through its interface, adding no
 * members.
 */
using VELMELIA.Data.Database.Repositories.Interfaces;
using VELMELIA.Domain.Certificates;
using SQLite.Net.Async;

namespace VELMELIA.Data.Database.Repositories
{
    public class CertificateInspectionRepository : BaseRepository.Repository<CertificateInspection>, ICertificateInspectionRepository
    {
    }
}
