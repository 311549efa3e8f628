/*
 * A table row holding only its string primary key, EstateId.
 */
using SQLite;

namespace VELMELIA.Domain.Estates
{
    public class EstateRow
    {
        [PrimaryKey]
        public string EstateId { get; set; }
    }
}
