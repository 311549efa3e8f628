/*
 * A table row holding only its string primary key, BuildingUserId.
 */
using SQLite;

namespace VELMELIA.Domain.Buildings
{
    public class BuildingUser
    {
        [PrimaryKey]
        public string BuildingUserId { get; set; }
    }
}
