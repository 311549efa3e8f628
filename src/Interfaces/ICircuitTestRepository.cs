/*
 * Circuit test repository with lookup by CircuitTestId, which is null when absent, and an update
 * that skips a missing row.
 */
using System.Threading.Tasks;
using VELMELIA.Domain.Circuits;

namespace VELMELIA.Data.Database.Repositories.Interfaces
{
    public interface ICircuitTestRepository : IRepository<CircuitTest>
    {
        Task<CircuitTest> GetCircuitTest(string circuitTestId);

        Task UpdateCircuit(CircuitTest circuit);
    }
}
