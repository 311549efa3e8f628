/*
 * A lookup row holding only its primary key, BsAmendmentDatesId.
 */
using SQLite;

namespace VELMELIA.Domain.Lookups
{
    public class BsAmendmentDates
    {
        [PrimaryKey]
        public string BsAmendmentDatesId { get; set; }
    }
}
