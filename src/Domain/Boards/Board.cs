/*
 * A board row keyed by BoardId; BoardTests holds the BoardTest rows whose BoardId matches and
 * takes no column.
 */
using System.Collections.Generic;
using SQLite;
using SQLiteNetExtensions.Attributes;

namespace VELMELIA.Domain.Boards
{
    public class Board
    {
        [PrimaryKey]
        public string BoardId { get; set; }

        [OneToMany]
        public List<BoardTest> BoardTests { get; set; }
    }
}
