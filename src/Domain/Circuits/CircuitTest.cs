/*
 * A table row holding only its primary key, CircuitTestId.
 */
using SQLite;

namespace VELMELIA.Domain.Circuits
{
    public class CircuitTest
    {
        [PrimaryKey]
        public string CircuitTestId { get; set; }
    }
}
