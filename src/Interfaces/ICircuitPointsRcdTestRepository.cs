/*
 * Test point repository that finds one point by CprTestId or a circuit's points by CircuitId, and
 * updates or deletes one point; the list is null when none match, and update inserts a missing
 * point.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using VELMELIA.Domain.Circuits;

namespace VELMELIA.Data.Database.Repositories.Interfaces
{
    public interface ICircuitPointsRcdTestRepository : IRepository<CircuitPointsRcdTest>
    {
        Task<CircuitPointsRcdTest> GetCircuitTestedEndPoint(string endPointId);

        Task<List<CircuitPointsRcdTest>> GetCircuitTestedEndPoints(string circuitId);

        Task UpdateCircuitTestedEndPoint(CircuitPointsRcdTest endPoint);

        Task DeleteCircuitTestedEndPoint(string endPointId);
    }
}
