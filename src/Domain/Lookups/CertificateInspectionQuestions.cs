/*
 * A lookup row holding only its primary key, CertificateInspectionQuestionsId.
 */
using SQLite;

namespace VELMELIA.Domain.Lookups
{
    public class CertificateInspectionQuestions
    {
        [PrimaryKey]
        public string CertificateInspectionQuestionsId { get; set; }
    }
}
