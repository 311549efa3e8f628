/*
 * A circuit row keyed by CircuitId; CircuitPointsRcdTests lists the point rows whose CircuitId
 * matches and takes no column.
 */
using System.Collections.Generic;
using SQLite;
using SQLiteNetExtensions.Attributes;

namespace VELMELIA.Domain.Circuits
{
    public class Circuit
    {
        [PrimaryKey]
        public string CircuitId { get; set; }

        [OneToMany]
        public List<CircuitPointsRcdTest> CircuitPointsRcdTests { get; set; }
    }
}
