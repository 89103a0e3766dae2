/*
 * Requests the Android camera permission on demand and turns the system's asynchronous callback
 * into an awaitable Task<bool>. Video answers at once when the permission is already held.
 * Otherwise it stores a TaskCompletionSource keyed by permission name and asks the system. The
 * activity must forward its permission results to OnRequestPermissionsResult, which removes the
 * pending source and completes it. Concurrent callers share one pending request instead of
 * prompting twice.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android;
using Android.App;
using Android.Content.PM;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using DalnoZa.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Application = Android.App.Application;
using Permission = Android.Content.PM.Permission;

namespace DalnoZa.Android.Services
{
    public class HasPermissionService : IHasPermissionService
    {
        public static HasPermissionService Instance = new HasPermissionService();
        
        /// <summary>
        /// Tags this service's requests, so results that carry any other request code are ignored.
        /// </summary>
        private const int RequestCode = 6782;

        /// <summary>
        /// Pending requests keyed by permission name. Every access locks the dictionary itself,
        /// because results arrive separately from the call that made the request.
        /// </summary>
        private readonly Dictionary<string, TaskCompletionSource<bool>> _requests =
            new Dictionary<string, TaskCompletionSource<bool>>();

        public Task<bool> Video()
        {
            if (!MainThread.IsMainThread)
            {
                throw new Exception("Permission request must be invoked on main thread.");
            }
            
            var context = GetContext();
            if (ContextCompat.CheckSelfPermission(context, Manifest.Permission.Camera) == Permission.Granted)
            {
                return Task.FromResult(true);
            }

            TaskCompletionSource<bool> tcs;
            lock (_requests)
            {
                // A request is already in flight, so its task is returned and the system dialog is
                // not raised a second time.
                if (_requests.TryGetValue(Manifest.Permission.Camera, out tcs))
                {
                    return tcs.Task;
                }

                tcs = new TaskCompletionSource<bool>();
                _requests.Add(Manifest.Permission.Camera, tcs);
            }

            // Called outside the lock. The answer arrives later through
            // OnRequestPermissionsResult, and only then does the returned task complete.
            ActivityCompat.RequestPermissions(context, new[] { Manifest.Permission.Camera }, RequestCode);
            return tcs.Task;
        }

        public void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            if (requestCode != RequestCode)
            {
                return;
            }

            if (permissions == null || permissions.Length == 0 || grantResults == null || grantResults.Length == 0)
            {
                // An interrupted request delivers empty results; treat the pending camera request as denied.
                lock (_requests)
                {
                    if (_requests.Remove(Manifest.Permission.Camera, out var pending))
                    {
                        pending.TrySetResult(false);
                    }
                }
                return;
            }

            // Only the first entry is read, which matches the single permission that Video asks
            // for.
            var permission = permissions[0];
            var grantResult = grantResults[0];

            lock (_requests)
            {
                // A permission with no pending request, such as a second result for the same
                // permission, is dropped.
                if (!_requests.Remove(permission, out var tcs))
                {
                    return;
                }
                
                tcs.TrySetResult(grantResult == Permission.Granted);
            }
        }

        private Activity GetContext()
        {
            var context = Forms.Context;
            return context as Activity;
        }
    }
}
