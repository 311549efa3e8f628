/*
 * Repository for BoardRow rows that adds nothing to the generic operations.
 */
using VELMELIA.Domain.Boards;

namespace VELMELIA.Data.Database.Repositories.Interfaces
{
    public interface IBoardRowRepository : IRepository<BoardRow>
    {
    }
}
