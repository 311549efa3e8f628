/*
 * Reads, saves and deletes tested RCD end points of circuits, along with their related children.
 * They are read singly by CprTestId or as a list for one CircuitId. Deletion goes through the
 * single-item read, so the loaded children are removed with the record.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using VELMELIA.Data.Database.Repositories.Interfaces;
using VELMELIA.Domain.Circuits;
using SQLiteNetExtensionsAsync.Extensions;

namespace VELMELIA.Data.Database.Repositories
{
    public class CircuitPointsRcdTestRepository : BaseRepository.Repository<CircuitPointsRcdTest>, ICircuitPointsRcdTestRepository
    {
        public async Task<CircuitPointsRcdTest> GetCircuitTestedEndPoint(string endPointId)
        {
            var results =
                await Connection.Table<CircuitPointsRcdTest>()
                    .Where(x => x.CprTestId == endPointId)
                    .FirstOrDefaultAsync();
            if (results != null)
            {
                // The primary-key lookup uses endPointId, the value just matched against
                // CprTestId.
                return await Connection.GetWithChildrenAsync<CircuitPointsRcdTest>(endPointId);
            }
            return null;
        }

        public async Task<List<CircuitPointsRcdTest>> GetCircuitTestedEndPoints(string circuitId)
        {
            var results =
                await Connection.Table<CircuitPointsRcdTest>()
                    .Where(x => x.CircuitId == circuitId)
                    .ToListAsync();
            if (results != null && results.Any())
            {
                return await Connection.GetAllWithChildrenAsync<CircuitPointsRcdTest>(
                    x => x.CircuitId == circuitId);
            }
            // A circuit with no end points gives null, not an empty list, so callers must check
            // for null.
            return null;
        }

        public async Task UpdateCircuitTestedEndPoint(CircuitPointsRcdTest endPoint)
        {
            // Unlike the other updates here, this one writes without an existence check and with
            // recursion off, so it does not cascade into related objects.
            await Connection.InsertOrReplaceWithChildrenAsync(endPoint, recursive: false);
        }

        public async Task DeleteCircuitTestedEndPoint(string endPointId)
        {
            var results =
                await GetCircuitTestedEndPoint(endPointId);
            if (results != null)
            {
                await Connection.DeleteAsync(results, true);
            }
        }
    }
}
