/*
 * Fetches the list of app updates for this platform and build and merges them into the
 * DeviceUpdates table, keyed by build number. It also records the response ETag under the
 * "DeviceUpdates" key of the ETags table. Execute returns false on Not Modified, true after
 * saving, and throws SyncFailedException for other statuses.
 */
using System;
using System.Threading;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Services;
using Xamarin.Essentials;

namespace DalnoZa.Data.Sync
{
    public class SyncDeviceUpdates
    {
        public bool Execute(CancellationToken cancellationToken = default(CancellationToken))
        {
            // If we're running on the main thread, stop and complain loudly!
            if (MainThread.IsMainThread)
            {
                throw new Exception("Running sync on main thread is not allowed");
            }

            cancellationToken.ThrowIfCancellationRequested();

            using (var context = new DaldeVik())
            {
                var query = ServiceLocator.Current.Resolve<DeviceUpdatesQuery>();
                query.ETagIn = context.ETags.Find("DeviceUpdates")?.Value;
                // Sends the platform name in lower case, for example Android becomes "android",
                // together with the running app's build number.
                query.Platform = DeviceInfo.Platform.ToString().ToLower();
                query.Build = AppInfo.Version.Build;

                query.Execute().GetAwaiter().GetResult();

                if (query.ResponseStatusCode == System.Net.HttpStatusCode.NotModified)
                {
                    return false;
                }

                if (query.ResponseStatusCode != System.Net.HttpStatusCode.OK)
                {
                    throw new SyncFailedException();
                }

                var model = query.Response;
                cancellationToken.ThrowIfCancellationRequested();

                context.DeviceUpdates.Merge(
                    model.Updates,
                    r => r.Build,
                    m => m.Build,
                    UpdateDeviceUpdate
                );

                // Creates the ETag row if it is absent; otherwise it overwrites the row's Value
                // with ETagOut.
                context.ETags.AddOrUpdate(query,
                    q => "DeviceUpdates",
                    (r,m) =>
                    {
                        r.Entity = "DeviceUpdates";
                        r.Value = m.ETagOut;
                    }
                );
                // The merge and the ETag change share one SaveChanges, so cancelling here discards
                // both and the old ETag stays in place.
                cancellationToken.ThrowIfCancellationRequested();
                context.SaveChanges();
            }

            return true;
        }

        private void UpdateDeviceUpdate(DeviceUpdate row, DeviceUpdatesQuery.UpdateModel model)
        {
            row.Build = model.Build;
            row.Description = model.Description;
            row.Url = model.Url;
        }

    }
}
