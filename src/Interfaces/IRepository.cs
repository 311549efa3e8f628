/*
 * Asynchronous insert, read-all, update and delete over the rows of one type T.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VELMELIA.Data.Database.Repositories.Interfaces
{
    public interface IRepository<T>
    {
        Task Insert(T item);

        Task<List<T>> GetAll();

        Task Update(T item);

        Task Delete(T item);
    }
}
