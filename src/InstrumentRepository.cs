/*
 * Reads and updates the Instrument tied to a user. UpdateInstrument calls GetInstrument first, so
 * an update happens only when that user already has an instrument.
 */
using System.Linq;
using System.Threading.Tasks;
using VELMELIA.Data.Database.Repositories.Interfaces;
using VELMELIA.Domain.Profile;
using SQLiteNetExtensionsAsync.Extensions;

namespace VELMELIA.Data.Database.Repositories
{
    public class InstrumentRepository : BaseRepository.Repository<Instrument>, IInstrumentRepository
    {
        public async Task<Instrument> GetInstrument(string userId)
        {
            var results =
                await Connection.Table<Instrument>()
                    .Where(x => x.UserId == userId)
                    .FirstOrDefaultAsync();
            if (results != null)
            {
                // userId serves as the primary key for the load with children.
                return await Connection.GetWithChildrenAsync<Instrument>(userId);
            }
            return null;
        }

        public async Task UpdateInstrument(Instrument instrument)
        {
            var results = await GetInstrument(instrument.UserId);

            if (results != null)
            {
                // Uses an update with children rather than insert-or-replace, so no new row can be
                // created here.
                await Connection.UpdateWithChildrenAsync(instrument);
            }
        }
    }
}
