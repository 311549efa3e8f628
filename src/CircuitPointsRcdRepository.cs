/*
 * Gives CircuitPointsRcd its own repository type over the generic base, with no added members.
 */
using VELMELIA.Data.Database.Repositories.Interfaces;
using VELMELIA.Domain.Circuits;
using SQLite.Net.Async;

namespace VELMELIA.Data.Database.Repositories
{
    public class CircuitPointsRcdRepository : BaseRepository.Repository<CircuitPointsRcd>, ICircuitPointsRcdRepository
    {
    }
}
