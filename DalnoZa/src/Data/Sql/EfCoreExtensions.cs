/*
 * Extension helpers over EF Core: a raw SQL shim and three routines that reconcile stored rows
 * with incoming models by key. Merge and MergeRelationships remove rows whose key is absent from
 * the models, update rows whose key matches, and add rows for new keys. A caller-supplied delegate
 * copies model fields onto each row. AddOrUpdate does the same for one item found by primary key.
 * None of them call SaveChanges, so changes reach the database only when the caller saves.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace DalnoZa.Data.Sql
{
    public static class EfCoreExtensions
    {
        /// <summary>
        /// The EF Core 2 name of ExecuteSqlRaw: {0}, {1}, ... in the SQL stand for the parameters.
        /// </summary>
        public static int ExecuteSqlCommand(this DatabaseFacade database, string sql, params object[] parameters)
        {
            return database.ExecuteSqlRaw(sql, parameters);
        }

        /// <summary>
        /// Loads every row of the set into memory keyed by rowKeySelector, and ToDictionary throws
        /// if two rows share a key. For example, rows 1, 2, 3 and models 2, 4 remove rows 1 and 3,
        /// update row 2 and add a new row for 4. A repeated model key either updates one row twice
        /// or adds two new rows.
        /// </summary>
        public static void Merge<TRow, TModel, TKey>(this DbSet<TRow> dbSet,
            IList<TModel> models,
            Func<TRow, TKey> rowKeySelector,
            Func<TModel, TKey> modelKeySelector,
            Action<TRow, TModel> rowUpdateDelegate)
            where TRow : class, new()
        {
            if (models == null)
            {
                models = new TModel[0];
            }

            var rowsByKey = dbSet.ToDictionary(rowKeySelector);
            var modelKeys = models.Select(modelKeySelector).ToArray();

            // A null models list was replaced by an empty one above, so in that case every row in
            // the set is removed.
            var rowsToDelete = rowsByKey.Keys.Except(modelKeys);
            foreach (var key in rowsToDelete)
            {
                dbSet.Remove(rowsByKey[key]);
            }

            foreach (var model in models)
            {
                var modelKey = modelKeySelector(model);

                var found = rowsByKey.TryGetValue(modelKey, out var row);
                if (!found)
                {
                    row = new TRow();
                }

                // The delegate runs before Add, so a new row already carries its key and fields
                // when it is attached.
                rowUpdateDelegate(row, model);

                if (!found)
                {
                    dbSet.Add(row);
                }
            }
        }

        /// <summary>
        /// Same reconciliation as Merge, but it works on an in-memory list such as a navigation
        /// collection. When rowFindDelegate is given, it can supply an existing entity for a key
        /// not yet in the list, so that entity is linked instead of a new one being created.
        /// </summary>
        public static void MergeRelationships<TRow, TModel, TKey>(this IList<TRow> relationships,
            IList<TModel> models,
            Func<TRow, TKey> rowKeySelector,
            Func<TModel, TKey> modelKeySelector,
            Func<TKey, TRow> rowFindDelegate,
            Action<TRow, TModel> rowUpdateDelegate)
            where TRow : class, new()
        {
            if (models == null)
            {
                models = new TModel[0];
            }

            var rowsByKey = relationships.ToDictionary(rowKeySelector);
            var modelKeys = models.Select(modelKeySelector).ToArray();

            var rowsToDelete = rowsByKey.Keys.Except(modelKeys);
            foreach (var key in rowsToDelete)
            {
                relationships.Remove(rowsByKey[key]);
            }

            foreach (var model in models)
            {
                var modelKey = modelKeySelector(model);

                var found = rowsByKey.TryGetValue(modelKey, out var row);
                if (!found)
                {
                    if (rowFindDelegate != null)
                    {
                        row = rowFindDelegate(modelKey);
                    }
                }

                // The row is still null when its key was not in the list and either no finder was
                // given or the finder returned null. Only then is a new row created.
                if (row == null)
                {
                    row = new TRow();
                }

                rowUpdateDelegate(row, model);

                // A row returned by rowFindDelegate also counts as not found, so it is added to
                // the list as well.
                if (!found)
                {
                    relationships.Add(row);
                }
            }
        }

        /// <summary>
        /// Passes the model key to Find, so TKey must match the entity's primary key. When Find
        /// returns null, a new row is filled by the delegate and added.
        /// </summary>
        public static void AddOrUpdate<TRow, TModel, TKey>(this DbSet<TRow> dbSet,
            TModel item,
            Func<TModel, TKey> modelKeySelector,
            Action<TRow, TModel> rowUpdateDelegate)
            where TRow : class, new()
        {
            var itemKey = modelKeySelector(item);
            var existingModel = dbSet.Find(itemKey);
            var foundExistingModel = existingModel != null;

            if (!foundExistingModel)
            {
                existingModel = new TRow();
            }
            rowUpdateDelegate(existingModel, item);
            if (!foundExistingModel)
            {
                dbSet.Add(existingModel);
            }
        }
    }
}
