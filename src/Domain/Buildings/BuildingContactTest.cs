/*
 * A table row holding only its primary key, BuildingContactTestId.
 */
using SQLite;

namespace VELMELIA.Domain.Buildings
{
    public class BuildingContactTest
    {
        [PrimaryKey]
        public string BuildingContactTestId { get; set; }
    }
}
