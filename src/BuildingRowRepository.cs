/*
 * Gives BuildingRow its own repository type over the generic base, with no added members.
 */
using VELMELIA.Data.Database.Repositories.Interfaces;
using VELMELIA.Domain.Buildings;
using SQLite.Net.Async;

namespace VELMELIA.Data.Database.Repositories
{
    public class BuildingRowRepository : BaseRepository.Repository<BuildingRow>, IBuildingRowRepository
    {
    }
}
