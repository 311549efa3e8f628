/*
 * A table row holding only its primary key, CircuitPointsRcdId.
 */
using SQLite;

namespace VELMELIA.Domain.Circuits
{
    public class CircuitPointsRcd
    {
        [PrimaryKey]
        public string CircuitPointsRcdId { get; set; }
    }
}
