/*
 * A table row holding only its primary key, CertificateRowId.
 */
using SQLite;

namespace VELMELIA.Domain.Certificates
{
    public class CertificateRow
    {
        [PrimaryKey]
        public string CertificateRowId { get; set; }
    }
}
