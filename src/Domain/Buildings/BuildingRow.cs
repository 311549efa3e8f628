/*
 * A table row holding only its string primary key, BuildingRowId.
 */
using SQLite;

namespace VELMELIA.Domain.Buildings
{
    public class BuildingRow
    {
        [PrimaryKey]
        public string BuildingRowId { get; set; }
    }
}
