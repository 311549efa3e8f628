/*
 * An instrument row whose string primary key is UserId.
 */
using SQLite;

namespace VELMELIA.Domain.Profile
{
    public class Instrument
    {
        [PrimaryKey]
        public string UserId { get; set; }
    }
}
