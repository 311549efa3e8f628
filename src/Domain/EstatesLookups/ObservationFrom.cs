/*
 * A table row holding only its primary key, ObservationFromId.
 */
using SQLite;

namespace VELMELIA.Domain.EstatesLookups
{
    public class ObservationFrom
    {
        [PrimaryKey]
        public string ObservationFromId { get; set; }
    }
}
