/*
 * A table row holding only its string primary key, BuildingId.
 */
using SQLite;

namespace VELMELIA.Domain.Buildings
{
    public class Building
    {
        [PrimaryKey]
        public string BuildingId { get; set; }
    }
}
