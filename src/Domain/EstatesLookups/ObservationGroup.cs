/*
 * A table row holding only its primary key, ObservationGroupId.
 */
using SQLite;

namespace VELMELIA.Domain.EstatesLookups
{
    public class ObservationGroup
    {
        [PrimaryKey]
        public string ObservationGroupId { get; set; }
    }
}
