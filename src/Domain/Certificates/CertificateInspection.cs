/*
 * A table row holding only its primary key, CertificateInspectionId.
 */
using SQLite;

namespace VELMELIA.Domain.Certificates
{
    public class CertificateInspection
    {
        [PrimaryKey]
        public string CertificateInspectionId { get; set; }
    }
}
