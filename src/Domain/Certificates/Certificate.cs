/*
 * A certificate row keyed by CertId; BoardTests lists the BoardTest rows whose CertId matches and
 * is stored in no column.
 */
using System.Collections.Generic;
using SQLite;
using SQLiteNetExtensions.Attributes;
using VELMELIA.Domain.Boards;

namespace VELMELIA.Domain.Certificates
{
    public class Certificate
    {
        [PrimaryKey]
        public string CertId { get; set; }

        [OneToMany]
        public List<BoardTest> BoardTests { get; set; }
    }
}
