/*
 * Binds the generic base repository to BoardReferenceTypes and exposes it through
 * IBoardReferenceTypesRepository, adding no members.
 */
using VELMELIA.Data.Database.Repositories.Interfaces;
using VELMELIA.Domain.Lookups;
using SQLite.Net.Async;

namespace VELMELIA.Data.Database.Repositories
{
    public class BoardReferenceTypesRepository : BaseRepository.Repository<BoardReferenceTypes>, IBoardReferenceTypesRepository
    {
    }
}
