/*
 * Fetches the device's floor display configuration and stores it as a single FloorConfig row.
 * Execute sends the stored row's ETag, returns false on Not Modified and throws
 * SyncFailedException for any status other than OK. On OK, a row for a different device id is
 * removed and replaced, every field including the new ETag is copied over, and one SaveChanges
 * writes the result.
 */
using System;
using System.Data.Common;
using System.Linq;
using System.Threading;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Services;
using Xamarin.Essentials;
using FloorConfig = DalnoZa.Data.Sql.FloorConfig;

namespace DalnoZa.Data.Sync
{
    public class SyncFloorConfig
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
              
                // Only the first stored row is used; when none exists, ETagIn is null and no ETag
                // is sent.
                var existing = context.FloorConfigs.FirstOrDefault();

                var query = ServiceLocator.Current.Resolve<FloorConfigQuery>();
                query.ETagIn = existing?.ETag;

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

                // Id is never changed in place: a stored row with another device id is deleted and
                // a fresh row with the server's DeviceId is added.
                if (existing != null && existing.Id != model.DeviceId)
                {
                    context.FloorConfigs.Remove(existing);
                    existing = null;
                }

                if (existing == null)
                {
                    existing = new FloorConfig()
                    {
                        Id = model.DeviceId
                    };

                    context.FloorConfigs.Add(existing);
                }

                // Here the ETag is copied at once, because this row is the only thing this sync
                // writes and the single save below stores it whole.
                this.UpdateFloorConfig(existing, model);
                // A cancellation here leaves the database unchanged, including the removal above,
                // because nothing has been saved yet.
                cancellationToken.ThrowIfCancellationRequested();
                context.SaveChanges();
            }

            return true;
        }

        private void UpdateFloorConfig(FloorConfig row, FloorConfigQuery.ResponseModel model)
        {
            row.Id = model.DeviceId;
            row.Name = model.Name;
            row.CanChangeArea = model.CanChangeArea;
            row.DefaultAreaId = model.DefaultAreaId;
            row.ShowRooms = model.ShowRooms;
            row.ShowDesks = model.ShowDesks;
            // The name "oblatra.png" is stored as null, compared without regard to case; any other
            // name is kept as sent.
            row.LogoFileName = (string.Equals("oblatra.png", model.LogoFileName, StringComparison.OrdinalIgnoreCase) ? null : model.LogoFileName);
            row.RoomFloorplanPosX = model.RoomFloorplanPosX;
            row.RoomFloorplanPosY = model.RoomFloorplanPosY;
            row.RoomFloorplanPosSize = model.RoomFloorplanPosSize;
            row.DeskFloorplanPosX = model.DeskFloorplanPosX;
            row.DeskFloorplanPosY = model.DeskFloorplanPosY;
            row.DeskFloorplanPosSize = model.DeskFloorplanPosSize;
            row.PollingRateSecs = model.PollingRateSecs;
            row.AutoResetSecs = model.AutoResetSecs;
            row.NfcEnabled = model.NfcEnabled;
            row.NfcOnly = model.NfcOnly;
            row.ShowOccupancy = model.ShowOccupancy;
            row.CheckForUpdates = model.CheckForUpdates;
            row.UseAssignedPinColourScheme = model.UseAssignedPinColourScheme;
            row.ETag = model.ETag;
        }
    }
}
