/*
 * Refreshes the signed-in user's profile with a conditional request based on the ETag of the
 * stored Myself row. A NotModified response returns false, and any other non-OK status throws
 * SyncFailedException. Otherwise the profile is written into both the Users and Myself tables,
 * keyed by user id, and saved in one SaveChanges. Returning true tells the caller new data
 * arrived.
 */
using System.Linq;
using System.Net;
using System.Threading;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Services;
using Xamarin.Essentials;
using User = DalnoZa.Data.Sql.User;

namespace DalnoZa.Data.Sync
{
    public class SyncMyself
    {
        public bool Execute(CancellationToken cancellationToken = new CancellationToken())
        {
            if (MainThread.IsMainThread)
                throw new System.Exception("Running sync on main thread is not allowed");

            cancellationToken.ThrowIfCancellationRequested();

            using (var context = new DaldeVik())
            {
                var existing = context.Myself.FirstOrDefault();

                var getTask = ServiceLocator.Current.Resolve<MyselfQuery>();
                getTask.ETagIn = existing?.ETag;
                // Blocks on the async query, which is why the method refuses to run on the main
                // thread.
                getTask.Execute().GetAwaiter().GetResult();

                if (getTask.ResponseStatusCode == HttpStatusCode.NotModified)
                    return false;

                if (getTask.ResponseStatusCode != HttpStatusCode.OK)
                    throw new SyncFailedException();

                var model = getTask.Response;

                cancellationToken.ThrowIfCancellationRequested();

                // Keeps the signed-in user in the Users table, so other data can refer to them
                // like any other user.
                context.Users.AddOrUpdate(model, m => m.UserId,
                    UpdateMyselfUser);

                // Remove the current myself row if its id differs from the one in the response
                if (existing != null && existing.Id != model.UserId)
                    context.Myself.Remove(existing);

                context.Myself.AddOrUpdate(model,
                    m => m.UserId,
                    UpdateMyself);

                // Checked before saving, so a cancelled run leaves the stored profile and ETag
                // unchanged.
                cancellationToken.ThrowIfCancellationRequested();

                context.SaveChanges();
            }

            return true;
        }

        private void UpdateMyselfUser(User row, MyselfQuery.ResponseModel model)
        {
            row.Id = model.UserId;
            row.FirstName = model.FirstName;
            row.LastName = model.LastName;
            row.Email = model.Email;
            row.ETag = model.ETag;
        }

        private void UpdateMyself(Myself row, MyselfQuery.ResponseModel model)
        {
            row.Id = model.UserId;
            row.Company = model.Company;
            row.Department = model.Department;
            row.Division = model.Division;
            row.DefaultCostCode = model.DefaultCostCode;
            row.DefaultProjectCode = model.DefaultProjectCode;
            row.DefaultSiteId = model.DefaultSiteId;
            row.IsGlobalDeviceAdmin = model.IsGlobalDeviceAdmin;
            row.IsDeviceAdmin = model.IsDeviceAdmin;
            row.CompanyId = model.CompanyId;
            row.DepartmentId = model.DepartmentId;
            row.ETag = model.ETag;
        }
    }
}
