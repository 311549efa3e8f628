// Stand-in for SQLiteNetExtensions.Async: the five "with children" calls the repositories make,
// over sqlite-net-pcl. A parent's [OneToMany] list holds the child rows whose
// [ForeignKey(typeof(Parent))] column equals the parent's primary key.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading.Tasks;
using SQLite;
using SQLiteNetExtensions.Attributes;

namespace SQLiteNetExtensionsAsync.Extensions
{
    public static class AsyncExtensions
    {
        /// <summary>
        /// Loads the row with this key (throws when there is none) and fills its child lists.
        /// </summary>
        public static async Task<T> GetWithChildrenAsync<T>(this SQLiteAsyncConnection connection, object primaryKey) where T : new()
        {
            var element = await connection.GetAsync<T>(primaryKey);
            await LoadChildren(connection, element);
            return element;
        }

        /// <summary>
        /// Loads every row that matches the filter, each with its child lists.
        /// </summary>
        public static async Task<List<T>> GetAllWithChildrenAsync<T>(this SQLiteAsyncConnection connection, Expression<Func<T, bool>> filter) where T : new()
        {
            var elements = await connection.Table<T>().Where(filter).ToListAsync();
            foreach (var element in elements)
            {
                await LoadChildren(connection, element);
            }
            return elements;
        }

        /// <summary>
        /// Inserts or replaces the row; when recursive, its children too, linked to it.
        /// </summary>
        public static async Task InsertOrReplaceWithChildrenAsync(this SQLiteAsyncConnection connection, object element, bool recursive = false)
        {
            await connection.InsertOrReplaceAsync(element);
            if (recursive)
            {
                foreach (var child in await Children(connection, element))
                {
                    await connection.InsertOrReplaceWithChildrenAsync(child, true);
                }
            }
        }

        /// <summary>
        /// Updates the row, if it exists, and the links of the children in its lists.
        /// </summary>
        public static async Task UpdateWithChildrenAsync(this SQLiteAsyncConnection connection, object element)
        {
            await connection.UpdateAsync(element);
            foreach (var child in await Children(connection, element))
            {
                await connection.UpdateAsync(child);
            }
        }

        /// <summary>
        /// Deletes the row; when recursive, first the children in its loaded lists.
        /// </summary>
        public static async Task DeleteAsync(this SQLiteAsyncConnection connection, object element, bool recursive)
        {
            if (recursive)
            {
                foreach (var child in await Children(connection, element))
                {
                    await connection.DeleteAsync(child, true);
                }
            }
            await connection.DeleteAsync(element);
        }

        static async Task LoadChildren(SQLiteAsyncConnection connection, object element)
        {
            var key = (await connection.GetMappingAsync(element.GetType())).PK.GetValue(element);
            foreach (var (list, childType, foreignKey) in Links(element.GetType()))
            {
                await connection.CreateTableAsync(childType);
                var mapping = await connection.GetMappingAsync(childType);
                var column = mapping.FindColumnWithPropertyName(foreignKey.Name).Name;
                var rows = await connection.QueryAsync(mapping, $"select * from \"{mapping.TableName}\" where \"{column}\" = ?", key);
                var children = (IList)Activator.CreateInstance(list.PropertyType);
                rows.ForEach(row => children.Add(row));
                list.SetValue(element, children);
            }
        }

        /// <summary>
        /// The children in the element's lists, each with its foreign key set to the element's key.
        /// </summary>
        static async Task<List<object>> Children(SQLiteAsyncConnection connection, object element)
        {
            var key = (await connection.GetMappingAsync(element.GetType())).PK.GetValue(element);
            var children = new List<object>();
            foreach (var (list, childType, foreignKey) in Links(element.GetType()))
            {
                await connection.CreateTableAsync(childType);
                foreach (var child in (IEnumerable)list.GetValue(element) ?? new object[0])
                {
                    foreignKey.SetValue(child, key);
                    children.Add(child);
                }
            }
            return children;
        }

        static IEnumerable<(PropertyInfo List, Type Child, PropertyInfo ForeignKey)> Links(Type parent)
        {
            foreach (var list in parent.GetProperties().Where(p => p.IsDefined(typeof(OneToManyAttribute))))
            {
                var child = list.PropertyType.GetGenericArguments()[0];
                var foreignKey = child.GetProperties()
                    .First(p => p.GetCustomAttribute<ForeignKeyAttribute>()?.ForeignType == parent);
                yield return (list, child, foreignKey);
            }
        }
    }
}
