/*
 * Reads and overwrites a CircuitTest with its related children, keyed by CircuitTestId. Each
 * method checks for an existing row with a plain table query before making the relationship-aware
 * call.
 */
using System.Linq;
using System.Threading.Tasks;
using VELMELIA.Data.Database.Repositories.Interfaces;
using VELMELIA.Domain.Circuits;
using SQLiteNetExtensionsAsync.Extensions;

namespace VELMELIA.Data.Database.Repositories
{
    public class CircuitTestRepository : BaseRepository.Repository<CircuitTest>, ICircuitTestRepository
    {
        public async Task<CircuitTest> GetCircuitTest(string circuitTestId)
        {
            var results =
                await Connection.Table<CircuitTest>().Where(x => x.CircuitTestId == circuitTestId)
                    .FirstOrDefaultAsync();
            if (results != null)
            {
                // Returns null when no row has this CircuitTestId; otherwise the row is reloaded
                // with its children by that key.
                return await Connection.GetWithChildrenAsync<CircuitTest>(circuitTestId);
            }

            return null;
        }

        public async Task UpdateCircuit(CircuitTest circuit)
        {
            var results =
                await Connection.Table<CircuitTest>()
                    .Where(x => x.CircuitTestId == circuit.CircuitTestId)
                    .FirstOrDefaultAsync();
            if (results != null)
            {
                // The argument is a CircuitTest; it and its children are written recursively, and
                // only if already stored.
                await Connection.InsertOrReplaceWithChildrenAsync(circuit, true);
            }
        }
    }
}
