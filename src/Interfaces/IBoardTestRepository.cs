/*
 * Board test repository whose lookup and delete take both a board key and a certificate key; an
 * unknown pair gives null.
 */
using System.Threading.Tasks;
using VELMELIA.Domain.Boards;

namespace VELMELIA.Data.Database.Repositories.Interfaces
{
    public interface IBoardTestRepository : IRepository<BoardTest>
    {
        Task<BoardTest> GetBoard(string boardId, string certId);

        Task UpdateBoard(BoardTest board);

        Task DeleteBoard(string boardId, string certId);
    }
}
