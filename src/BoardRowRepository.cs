/*
 * Gives BoardRow its own repository type over the generic base, with no added members.
 */
using VELMELIA.Data.Database.Repositories.Interfaces;
using VELMELIA.Domain.Boards;
using SQLite.Net.Async;

namespace VELMELIA.Data.Database.Repositories
{
    public class BoardRowRepository : BaseRepository.Repository<BoardRow>, IBoardRowRepository
    {
    }
}
