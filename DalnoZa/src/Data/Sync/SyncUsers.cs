/*
 * Fills in names for stored users that lack an ETag by asking the server for each one. The query
 * is waited on synchronously, so the work must run off the main thread. Execute opens one
 * DaldeVik, lets SyncUser update each user in memory, and saves once at the end only if any user
 * changed. Cancellation is checked before and after each user.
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
    public class SyncUsers
    {
        /// <summary>
        /// Returns true when at least one user was updated. A cancellation thrown inside the loop
        /// skips SaveChanges, so updates made earlier in that run are lost.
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
                // Only users without an ETag are loaded, and each updated user gets a non-null
                // ETag, so an updated user is not requested again.
                var users = db.Users.Where(u => u.ETag == null).ToArray();
                foreach (var user in users)
                {
                    if (SyncUser(cancellationToken, user))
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

        private bool SyncUser(CancellationToken cancellationToken, User user)
        {
            cancellationToken.ThrowIfCancellationRequested();

            var query = ServiceLocator.Current.Resolve<UserQuery>();
            query.UserId = user.Id;
            query.ETagIn = user?.ETag;
            query.Execute().ConfigureAwait(false).GetAwaiter().GetResult();

            // NotModified and NotFound leave the user untouched, so it keeps a null ETag and is
            // tried again on the next run.
            if (query.ResponseStatusCode == HttpStatusCode.NotModified)
                return false;

            if (query.ResponseStatusCode == HttpStatusCode.NotFound)
                return false;

            cancellationToken.ThrowIfCancellationRequested();

            var respUser = query.Response;
            user.FirstName = respUser?.FirstName ?? string.Empty;
            user.LastName = respUser?.LastName ?? string.Empty;
            // A null response still counts as a change: the names become empty and the ETag
            // becomes "error", which keeps the user out of later runs.
            user.ETag = respUser?.ETag ?? "error";

            return true;
        }
    }
}
