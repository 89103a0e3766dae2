/*
 * Queues an action to run on the app's main thread, behind an interface.
 */
using System;

namespace DalnoZa.Views
{
    public interface IFormsDeviceWrapper
    {
        void BeginInvokeOnMainThread(Action action);
    }
}
