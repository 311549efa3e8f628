/*
 * Observations repository whose update inserts a row with a new ObservationId and replaces a row
 * whose ObservationId already exists.
 */
using System.Threading.Tasks;
using VELMELIA.Domain.Certificates;

namespace VELMELIA.Data.Database.Repositories.Interfaces
{
    public interface ICertificateInspectionObservationsRepository : IRepository<CertificateInspectionObservations>
    {
        Task UpdateCertificateInspectionObservations(CertificateInspectionObservations obs);
    }
}
