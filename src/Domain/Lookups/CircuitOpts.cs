/*
 * A lookup row holding only its string primary key, CircuitOptsId.
 */
using SQLite;

namespace VELMELIA.Domain.Lookups
{
    public class CircuitOpts
    {
        [PrimaryKey]
        public string CircuitOptsId { get; set; }
    }
}
