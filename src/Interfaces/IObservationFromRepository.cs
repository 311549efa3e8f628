/*
 * Repository for ObservationFrom rows that adds nothing to the generic operations.
 */
using VELMELIA.Domain.EstatesLookups;

namespace VELMELIA.Data.Database.Repositories.Interfaces
{
    public interface IObservationFromRepository : IRepository<ObservationFrom>
    {
    }
}
