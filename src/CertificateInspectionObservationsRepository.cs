/*
 * Adds one method to the generic base repository, which saves a set of inspection observations
 * together with its children.
 */
using System.Threading.Tasks;
using VELMELIA.Data.Database.Repositories.Interfaces;
using VELMELIA.Domain.Certificates;
using SQLiteNetExtensionsAsync.Extensions;

namespace VELMELIA.Data.Database.Repositories
{
    public class CertificateInspectionObservationsRepository : BaseRepository.Repository<CertificateInspectionObservations>, ICertificateInspectionObservationsRepository
    {
        public async Task UpdateCertificateInspectionObservations(CertificateInspectionObservations obs)
        {
            // With no existence check, the record is inserted or replaced, recursing through its
            // children.
            await Connection.InsertOrReplaceWithChildrenAsync(obs, true);
        }
    }
}
