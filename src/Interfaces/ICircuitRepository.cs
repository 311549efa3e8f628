/*
 * Circuit repository whose lookup by key fills CircuitPointsRcdTests and whose update skips an
 * unknown circuit.
 */
using System.Threading.Tasks;
using VELMELIA.Domain.Circuits;

namespace VELMELIA.Data.Database.Repositories.Interfaces
{
    public interface ICircuitRepository : IRepository<Circuit>
    {
        Task<Circuit> GetCircuit(string circuitId);

        Task UpdateCircuit(Circuit circuit);
    }
}
