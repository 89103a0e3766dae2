/*
 * Reports whether the device has at least one camera by reading the legacy Camera API's count. If
 * reading the count throws, the error goes to analytics and the answer is true.
 */
using System;
using Android.Hardware;
using DalnoZa.Services;

namespace DalnoZa.Android.Services
{
    public class SupportsFeatureService : ISupportsFeatureService
    {
        public bool Camera()
        {
            try
            {
                var cameraCount = global::Android.Hardware.Camera.NumberOfCameras;
                return cameraCount > 0;
            }
            catch (Exception exception)
            {
                var analyticsService = ServiceLocator.Current.Resolve<IAnalyticsService>();
                analyticsService.TrackError(exception);
                return true;
            }
        }
    }
}
