/*
 * Reads, overwrites and deletes the BoardTest for a given board and certificate pair, children
 * included. Each method finds the first row whose BoardId and CertId both match, then works
 * through that row's BoardTestId. Nothing happens when no row matches the pair.
 */
using System.Linq;
using System.Threading.Tasks;
using VELMELIA.Data.Database.Repositories.Interfaces;
using VELMELIA.Domain.Boards;
using SQLiteNetExtensionsAsync.Extensions;

namespace VELMELIA.Data.Database.Repositories
{
    public class BoardTestRepository : BaseRepository.Repository<BoardTest>, IBoardTestRepository
    {
        public async Task<BoardTest> GetBoard(string boardId, string certId)
        {
            var results =
                await Connection.Table<BoardTest>()
                    .Where(x => x.BoardId == boardId && x.CertId == certId)
                    .FirstOrDefaultAsync();
            if (results != null)
            {
                // The match gives only the flat row, so it is reloaded by its BoardTestId to fill
                // in the related children.
                return await Connection.GetWithChildrenAsync<BoardTest>(results.BoardTestId);
            }
            return null;
        }

        public async Task UpdateBoard(BoardTest board)
        {
            var results =
                await Connection.Table<BoardTest>()
                    .Where(x => x.BoardId == board.BoardId && x.CertId == board.CertId)
                    .FirstOrDefaultAsync();
            if (results != null)
            {
                // Writes the caller's object and its children recursively, but only when the pair
                // already exists; new pairs are not inserted here.
                await Connection.InsertOrReplaceWithChildrenAsync(board, true);
            }
        }

        public async Task DeleteBoard(string boardId, string certId)
        {
            var results =
                await Connection.Table<BoardTest>()
                    .Where(x => x.BoardId == boardId && x.CertId == certId)
                    .FirstOrDefaultAsync();
            if (results != null)
            {
                var boardTest = await Connection.GetWithChildrenAsync<BoardTest>(results.BoardTestId);
                if (boardTest != null)
                {
                    // Deleting the fully loaded object with recursion on also removes the children
                    // loaded with it.
                    await Connection.DeleteAsync(boardTest, true);
                }
            }
        }
    }
}
