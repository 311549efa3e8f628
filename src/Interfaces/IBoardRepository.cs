/*
 * Board repository that adds lookup, update and delete by key; tests expect null for an unknown
 * key and no insert on update.
 */
using System.Threading.Tasks;
using VELMELIA.Domain.Boards;

namespace VELMELIA.Data.Database.Repositories.Interfaces
{
    public interface IBoardRepository : IRepository<Board>
    {
        Task<Board> GetBoard(string boardId);

        Task UpdateBoard(Board board);

        Task DeleteBoard(string boardId);
    }
}
