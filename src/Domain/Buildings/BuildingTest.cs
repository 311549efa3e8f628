/*
 * A table row holding only its string primary key, BuildingTestId.
 */
using SQLite;

namespace VELMELIA.Domain.Buildings
{
    public class BuildingTest
    {
        [PrimaryKey]
        public string BuildingTestId { get; set; }
    }
}
