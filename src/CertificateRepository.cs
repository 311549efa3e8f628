/*
 * Loads, overwrites and deletes a Certificate together with its related children. GetCertificate
 * is the single lookup: the update and delete methods call it first. Both therefore act only on
 * certificates that already exist and otherwise do nothing.
 */
using System.Linq;
using System.Threading.Tasks;
using VELMELIA.Data.Database.Repositories.Interfaces;
using VELMELIA.Domain.Certificates;
using SQLiteNetExtensionsAsync.Extensions;

namespace VELMELIA.Data.Database.Repositories
{
    public class CertificateRepository : BaseRepository.Repository<Certificate>, ICertificateRepository
    {
        public async Task<Certificate> GetCertificate(string certId)
        {
            var results =
                await Connection.Table<Certificate>()
                    .Where(x => x.CertId == certId)
                    .FirstOrDefaultAsync();
            if (results != null)
            {
                return await Connection.GetWithChildrenAsync<Certificate>(certId);
            }
            return null;
        }

        public async Task UpdateCertificate(Certificate certificate)
        {
            // The full child graph is loaded only to test existence; what gets written is the
            // caller's object.
            var results =
                await GetCertificate(certificate.CertId);

            if (results != null)
            {
                await Connection.InsertOrReplaceWithChildrenAsync(certificate, true);
            }
        }

        public async Task DeleteCertificate(string certId)
        {
            var results =
                await GetCertificate(certId);

            if (results != null)
            {
                // The loaded certificate is deleted rather than a fresh key, so the recursive
                // delete reaches its loaded children.
                await Connection.DeleteAsync(results, true);
            }
        }
    }
}
