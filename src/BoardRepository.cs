/*
 * Reads, overwrites and deletes Board records together with their related child objects, using the
 * async SQLite extension methods. Each method first runs a plain table query on BoardId to see
 * whether the board exists. Only then does it make the relationship-aware call, so a missing board
 * gives null or a silent no-op.
 */
using System.Linq;
using System.Threading.Tasks;
using VELMELIA.Data.Database.Repositories.Interfaces;
using VELMELIA.Domain.Boards;
using SQLiteNetExtensionsAsync.Extensions;

namespace VELMELIA.Data.Database.Repositories
{
    public class BoardRepository : BaseRepository.Repository<Board>, IBoardRepository
    {
        public async Task<Board> GetBoard(string boardId)
        {
            var results =
                await Connection.Table<Board>().Where(x => x.BoardId == boardId)
                    .FirstOrDefaultAsync();
            if (results != null)
            {
                // The load with children looks up by primary key, so boardId is used as that key
                // here.
                return await Connection.GetWithChildrenAsync<Board>(boardId);
            }
            return null;
        }

        public async Task UpdateBoard(Board board)
        {
            var results =
                await Connection.Table<Board>().Where(x => x.BoardId == board.BoardId)
                    .FirstOrDefaultAsync();
            if (results != null)
            {
                // The whole child graph is written recursively, but a board not already stored is
                // never inserted.
                await Connection.InsertOrReplaceWithChildrenAsync(board, true);
            }
        }

        public async Task DeleteBoard(string boardId)
        {
            var results =
                await Connection.Table<Board>().Where(x => x.BoardId == boardId)
                    .FirstOrDefaultAsync();
            if (results != null)
            {
                var board = await Connection.GetWithChildrenAsync<Board>(boardId);
                if (board != null)
                {
                    await Connection.DeleteAsync(board, true);
                }
            }
        }
    }
}
