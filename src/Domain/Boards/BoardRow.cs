/*
 * A table row holding only its string primary key, BoardRowId.
 */
using SQLite;

namespace VELMELIA.Domain.Boards
{
    public class BoardRow
    {
        [PrimaryKey]
        public string BoardRowId { get; set; }
    }
}
