// Stand-in for SQLite.Net.Async-PCL's connection: a sqlite-net-pcl async connection opened on a file path.
namespace SQLite.Net.Async
{
    public class SQLiteAsyncConnection : SQLite.SQLiteAsyncConnection
    {
        public SQLiteAsyncConnection(string databasePath) : base(databasePath)
        {
        }
    }
}
