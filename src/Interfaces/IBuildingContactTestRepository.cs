/*
 * Repository for BuildingContactTest rows that adds nothing to the generic operations.
 */
using VELMELIA.Domain.Buildings;

namespace VELMELIA.Data.Database.Repositories.Interfaces
{
    public interface IBuildingContactTestRepository : IRepository<BuildingContactTest>
    {
    }
}
