/*
 * View model for the photo step of check-in. It records whether the device supports a camera,
 * exposes a bindable busy flag for the camera, and passes a captured photo as a Base64 string to
 * the check-in controller inherited from the base class.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using DalnoZa.Services;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn
{
    public class PhotoViewModel : CheckInTemplatedViewModel
    {
        public const string Id = "photo";

        /// <summary>
        /// Starts as true, but the constructor replaces it with the feature service's answer.
        /// </summary>
        private bool _supportsCamera = true;

        public class InitObj
        {
            public bool ShowBackButton { get; set; }
        }

        public PhotoViewModel(ISupportsFeatureService supportsFeature)
        {
            SupportsCamera = supportsFeature.Camera();
        }

        public bool SupportsCamera
        {
            get
            {
                return _supportsCamera;
            }
            set
            {
                // Notifies bindings only when the value actually changes, so assigning the same
                // value again raises no event.
                if (_supportsCamera != value)
                {
                    _supportsCamera = value;
                    OnPropertyChanged(nameof(SupportsCamera));
                }
            }
        }

        private bool _isCameraBusy;

        public bool IsCameraBusy
        {
            get
            {
                return _isCameraBusy;
            }

            set
            {
                if (_isCameraBusy != value)
                {
                    _isCameraBusy = value;
                    OnPropertyChanged(nameof(IsCameraBusy));
                }

            }
        }

        public override void InitFromController(ICheckInController controller)
        {
            base.InitFromController(controller);
        }

        /// <summary>
        /// Forwards the string unchanged and completes when the controller's Photo_Ok task
        /// completes.
        /// </summary>
        public async Task OnOk(string photoBase64)
        {
            await Controller.Photo_Ok(photoBase64);
        }        
    }
}
