/*
 * Repository for EstateRow rows that adds nothing to the generic operations.
 */
using VELMELIA.Domain.Estates;

namespace VELMELIA.Data.Database.Repositories.Interfaces
{
    public interface IEstateRepository : IRepository<EstateRow>
    {
    }
}
