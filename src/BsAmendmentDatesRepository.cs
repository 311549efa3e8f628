/*
 * Binds the generic base repository to BsAmendmentDates through its interface, adding no members
 * of its own.
 */
using VELMELIA.Data.Database.Repositories.Interfaces;
using VELMELIA.Domain.Lookups;
using SQLite.Net.Async;

namespace VELMELIA.Data.Database.Repositories
{
    public class BsAmendmentDatesRepository : BaseRepository.Repository<BsAmendmentDates>, IBsAmendmentDatesRepository
    {
    }
}
