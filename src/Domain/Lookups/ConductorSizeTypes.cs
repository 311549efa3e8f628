/*
 * A lookup row holding only its primary key, ConductorSizeTypesId.
 */
using SQLite;

namespace VELMELIA.Domain.Lookups
{
    public class ConductorSizeTypes
    {
        [PrimaryKey]
        public string ConductorSizeTypesId { get; set; }
    }
}
