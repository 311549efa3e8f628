using System.Collections.Generic;
using System.Threading.Tasks;
using VELMELIA.Data.Database.Repositories.Interfaces;
using SQLite.Net.Async;

namespace VELMELIA.Data.Database.Repositories.BaseRepository
{
    /// <summary>
    /// The generic operations every repository inherits, over the table of T in the database file
    /// that DatabaseSettings names.
    /// </summary>
    public abstract class Repository<T> : IRepository<T> where T : new()
    {
        protected SQLiteAsyncConnection Connection;

        protected Repository()
        {
            Connection = new SQLiteAsyncConnection(DatabaseSettings.DatabasePath);
            Connection.CreateTableAsync<T>().Wait();
        }

        /// <summary>
        /// Inserts the item as a new row.
        /// </summary>
        public async Task Insert(T item)
        {
            await Connection.InsertAsync(item);
        }

        /// <summary>
        /// Returns every row of the table.
        /// </summary>
        public async Task<List<T>> GetAll()
        {
            return await Connection.Table<T>().ToListAsync();
        }

        /// <summary>
        /// Rewrites the row with the item's primary key.
        /// </summary>
        public async Task Update(T item)
        {
            await Connection.UpdateAsync(item);
        }

        /// <summary>
        /// Deletes the row with the item's primary key.
        /// </summary>
        public async Task Delete(T item)
        {
            await Connection.DeleteAsync(item);
        }
    }
}
