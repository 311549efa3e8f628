/*
 * Instrument repository keyed by UserId; lookup gives null for an unknown user, and update does
 * not insert a missing row.
 */
using System.Threading.Tasks;
using VELMELIA.Domain.Profile;

namespace VELMELIA.Data.Database.Repositories.Interfaces
{
    public interface IInstrumentRepository : IRepository<Instrument>
    {
        Task<Instrument> GetInstrument(string userId);

        Task UpdateInstrument(Instrument instrument);
    }
}
