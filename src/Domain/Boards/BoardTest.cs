/*
 * A board test row keyed by BoardTestId, whose BoardId and CertId columns hold the keys of its
 * Board and its Certificate.
 */
using SQLite;
using SQLiteNetExtensions.Attributes;
using VELMELIA.Domain.Certificates;

namespace VELMELIA.Domain.Boards
{
    public class BoardTest
    {
        [PrimaryKey]
        public string BoardTestId { get; set; }

        [ForeignKey(typeof(Board))]
        public string BoardId { get; set; }

        [ForeignKey(typeof(Certificate))]
        public string CertId { get; set; }
    }
}
