/*
 * Reads and overwrites a Circuit together with its related children; it has no delete method. Both
 * methods query the table by CircuitId first and act only when a row is found.
 */
using System.Linq;
using System.Threading.Tasks;
using VELMELIA.Data.Database.Repositories.Interfaces;
using VELMELIA.Domain.Circuits;
using SQLiteNetExtensionsAsync.Extensions;

namespace VELMELIA.Data.Database.Repositories
{
    public class CircuitRepository : BaseRepository.Repository<Circuit>, ICircuitRepository
    {
        public async Task<Circuit> GetCircuit(string circuitId)
        {
            var results =
                await Connection.Table<Circuit>().Where(x => x.CircuitId == circuitId)
                    .FirstOrDefaultAsync();
            if (results != null)
            {
                // circuitId is passed as the primary key for the relationship-aware load.
                return await Connection.GetWithChildrenAsync<Circuit>(circuitId);
            }

            return null;
        }

        public async Task UpdateCircuit(Circuit circuit)
        {
            var results =
                await Connection.Table<Circuit>().Where(x => x.CircuitId == circuit.CircuitId)
                    .FirstOrDefaultAsync();
            if (results != null)
            {
                // The circuit graph is written recursively; an unknown circuit is skipped, not
                // inserted.
                await Connection.InsertOrReplaceWithChildrenAsync(circuit, true);
            }
        }
    }
}
