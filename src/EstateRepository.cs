/*
 * Gives EstateRow its own repository type over the generic base, adding nothing.
 */
using VELMELIA.Data.Database.Repositories.Interfaces;
using VELMELIA.Domain.Estates;
using SQLite.Net.Async;

namespace VELMELIA.Data.Database.Repositories
{
    public class EstateRepository : BaseRepository.Repository<EstateRow>, IEstateRepository
    {
    }
}
