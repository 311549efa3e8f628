/*
 * Repository for CircuitOpts rows that adds nothing to the generic operations.
 */
using VELMELIA.Domain.Lookups;

namespace VELMELIA.Data.Database.Repositories.Interfaces
{
    public interface ICircuitOptsRepository : IRepository<CircuitOpts>
    {
    }
}
