/*
 * Repository for CircuitPointsRcd rows that adds nothing to the generic operations.
 */
using VELMELIA.Domain.Circuits;

namespace VELMELIA.Data.Database.Repositories.Interfaces
{
    public interface ICircuitPointsRcdRepository : IRepository<CircuitPointsRcd>
    {
    }
}
