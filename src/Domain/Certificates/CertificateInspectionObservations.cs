/*
 * A table row holding only its string primary key, ObservationId.
 */
using SQLite;

namespace VELMELIA.Domain.Certificates
{
    public class CertificateInspectionObservations
    {
        [PrimaryKey]
        public string ObservationId { get; set; }
    }
}
