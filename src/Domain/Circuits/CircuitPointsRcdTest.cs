/*
 * A test point row keyed by CprTestId, whose CircuitId column holds the key of its parent Circuit.
 */
using SQLite;
using SQLiteNetExtensions.Attributes;

namespace VELMELIA.Domain.Circuits
{
    public class CircuitPointsRcdTest
    {
        [PrimaryKey]
        public string CprTestId { get; set; }

        [ForeignKey(typeof(Circuit))]
        public string CircuitId { get; set; }
    }
}
