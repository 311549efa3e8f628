/*
 * A lookup row holding only its primary key, BoardReferenceTypesId.
 */
using SQLite;

namespace VELMELIA.Domain.Lookups
{
    public class BoardReferenceTypes
    {
        [PrimaryKey]
        public string BoardReferenceTypesId { get; set; }
    }
}
