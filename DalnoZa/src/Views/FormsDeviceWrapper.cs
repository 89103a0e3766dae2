/*
 * Runs an action on the UI thread through Xamarin.Forms' Device, behind the IFormsDeviceWrapper
 * interface.
 */
using System;
using Xamarin.Forms;

namespace DalnoZa.Views
{
    class FormsDeviceWrapper : IFormsDeviceWrapper
    {
        public void BeginInvokeOnMainThread(Action action)
        {
            Device.BeginInvokeOnMainThread(action);
        }
    }
}
