/*
 * Fills in names for stored visitors that lack an ETag by asking the server for each one. The
 * query is waited on synchronously, so the work must run off the main thread. Execute opens one
 * DaldeVik, lets SyncVisitor update each visitor in memory, and calls SaveChanges once only if any
 * visitor changed. Cancellation is checked between visitors.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Services;
using Xamarin.Essentials;

namespace DalnoZa.Data.Sync
{
    public class SyncVisitors
    {
        /// <summary>
        /// Returns true when at least one visitor was updated. A cancellation thrown inside the
        /// loop skips SaveChanges, so that run's earlier updates are discarded.
        /// </summary>
        public bool Execute(CancellationToken cancellationToken = default)
        {
            if (MainThread.IsMainThread)
            {
                throw new Exception("Running sync on main thread is not allowed");
            }

            cancellationToken.ThrowIfCancellationRequested();

            var anyChanged = false;

            using (var db = new DaldeVik())
            {
                // Only visitors with a null ETag are loaded, and an updated visitor always gets a
                // non-null ETag, so it is not fetched again.
                var visitors = db.Visitors.Where(v => v.ETag == null).ToArray();
                foreach (var visitor in visitors)
                {
                    if (SyncVisitor(cancellationToken, visitor))
                    {
                        anyChanged = true;
                    }

                    cancellationToken.ThrowIfCancellationRequested();
                }

                if (anyChanged)
                    db.SaveChanges();
            }

            return anyChanged;
        }

        private bool SyncVisitor(CancellationToken cancellationToken, Visitor visitor)
        {
            cancellationToken.ThrowIfCancellationRequested();

            var query = ServiceLocator.Current.Resolve<VisitorQuery>();
            query.VisitorId = visitor.Id;
            query.ETagIn = visitor?.ETag;
            // Blocks the calling thread until the query completes, which is why Execute refuses to
            // run on the main thread.
            query.Execute().ConfigureAwait(false).GetAwaiter().GetResult();

            // These two statuses leave the visitor unchanged with a null ETag, so it is retried on
            // every later run.
            if (query.ResponseStatusCode == HttpStatusCode.NotModified)
                return false;

            if (query.ResponseStatusCode == HttpStatusCode.NotFound)
                return false;

            var respVisitor = query.Response;
            visitor.FirstName = respVisitor?.FirstName ?? string.Empty;
            visitor.LastName = respVisitor?.LastName ?? string.Empty;
            // When the response is null, the visitor still counts as changed: the names become
            // empty and the ETag becomes "error", which excludes it from later runs.
            visitor.ETag = respVisitor?.ETag ?? "error";

            return true;
        }
    }
}
