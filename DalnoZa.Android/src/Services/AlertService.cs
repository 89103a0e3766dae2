/*
 * Shows a modal Android dialog with a title, a message and one or two buttons, built from an
 * inflated layout, and returns the user's choice as an awaitable task. DisplayAlert creates a
 * TaskCompletionSource and the dialog, and keeps both in fields. The accept button goes to OnOk;
 * the cancel button and any other dismissal go to OnCancel. Each handler detaches the pending
 * task, tears the dialog down through Cleanup, waits briefly and then completes the task with true
 * or false. Only one dialog is tracked at a time, because each call replaces both fields.
 */
using System;
using Android.App;
using Android.Content;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using Android.Views;
using DalnoZa.Services;
using Android.Widget;
using System.Threading.Tasks;
using Application = Xamarin.Forms.Application;
using Button = Android.Widget.Button;
using View = Android.Views.View;

namespace DalnoZa.Android.Services
{
    public class AlertService : IAlertService
    {
        /// <summary>
        /// The dialog now on screen; Cleanup sets it to null, so a second tear-down returns early.
        /// </summary>
        private AlertDialog _dialog;
        /// <summary>
        /// Pending result of the open dialog. Each handler takes it and clears the field before
        /// doing anything else, so only the first of a click and a dismissal completes it.
        /// </summary>
        private TaskCompletionSource<bool> _taskCompletionSource;


        public Task<bool> DisplayAlert(string title, string message, string accept, string cancel)
        {
            _taskCompletionSource = new TaskCompletionSource<bool>();

            Activity context = GetContext();
            AlertDialog.Builder builder = new AlertDialog.Builder(context);

            View view = CreateDialogView(context, title, message, accept, cancel);
            builder.SetView(view);

            _dialog = builder.Create();
            // Any dismissal that is not a button press, such as back or a tap outside, reaches
            // OnCancel and yields false.
            _dialog.DismissEvent += OnCancel;
            _dialog.Show();

            // The task completes only after a button press or a dismissal, about 300 ms after the
            // dialog has closed.
            return _taskCompletionSource.Task;
        }

        public Task DisplayAlert(string title, string message, string accept)
        {
            // A null cancel text makes CreateDialogView hide the cancel button, so the dialog
            // closes only through accept or a dismissal, which still completes with false.
            return DisplayAlert(title, message, accept, null);
        }


        private View CreateDialogView(Context context, string title, string message, string accept, string cancel)
        {
            LayoutInflater inflater = LayoutInflater.From(context);
            View dialog = inflater.Inflate(Resource.Layout.AlertDialog, null);

            var titleTextView = dialog.FindViewById<TextView>(Resource.Id.title);
            titleTextView.Text = title;

            var messageTextView = dialog.FindViewById<TextView>(Resource.Id.message);
            messageTextView.Text = message;

            // The accent color is read from the shared Xamarin.Forms resources, and the cast needs
            // a Color stored under that key.
            var color = ((Xamarin.Forms.Color)Application.Current.Resources["DateDialogAccentColor"]).ToAndroid();

            var okButton = dialog.FindViewById<Button>(Resource.Id.okButton);
            okButton.Text = accept;
            okButton.SetTextColor(color);
            okButton.Click += OnOk;

            var cancelButton = dialog.FindViewById<Button>(Resource.Id.cancelButton);
            cancelButton.Text = cancel;
            cancelButton.SetTextColor(color);
            cancelButton.Click += OnCancel;
            // The cancel button is hidden when cancel is null or empty, leaving only the accept
            // button.
            cancelButton.Visibility = string.IsNullOrEmpty(cancel) ? ViewStates.Gone : ViewStates.Visible;

            return dialog;
        }

        private Activity GetContext()
        {
            return Forms.Context as Activity;
        }

        private async void OnCancel(object sender, EventArgs e)
        {
            // Because the field is captured and cleared before Cleanup, a later click or
            // DismissEvent finds null and the ?. call does nothing.
            var tcs = _taskCompletionSource;
            _taskCompletionSource = null;
            Cleanup();

            // We have to give android enough time to call onstop 
            await Task.Delay(300);

            tcs?.TrySetResult(false);
        }

        private async void OnOk(object sender, EventArgs e)
        {
            var tcs = _taskCompletionSource;
            _taskCompletionSource = null;
            Cleanup();

            // We have to give android enough time to call onstop 
            await Task.Delay(300);

            tcs?.TrySetResult(true);
        }

        private void Cleanup()
        {
            // Exceptions from unhooking, dismissing or disposing are swallowed, so the calling
            // handler still goes on to complete the task.
            try
            {
                if (_dialog == null)
                    return;

                // Unhooking before Dismiss stops this dismissal from running OnCancel again.
                _dialog.DismissEvent -= OnCancel;
                _dialog.Dismiss();
                _dialog.Dispose();
                _dialog = null;
            }
            catch
            {

            }
        }
    }
}
