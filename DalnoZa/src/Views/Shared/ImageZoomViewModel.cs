/*
 * Holds a title and URI copied from a navigation object and exposes them as read-only bindable
 * properties. Each setter raises a change notification only when the new string differs by ordinal
 * comparison, so a change in letter case alone still counts.
 */
using System;

namespace DalnoZa.Views.Shared
{
    public class ImageZoomViewModel : BaseViewModel
    {
        private string _title;
        private string _uri;

        public string Title
        {
            get => _title;
            private set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal))
                {
                    return;
                }

                _title = value;
                OnPropertyChanged();
            }
        }

        public string Uri
        {
            get => _uri;
            private set
            {
                if (string.Equals(_uri, value, StringComparison.Ordinal))
                {
                    return;
                }

                _uri = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// nav must not be null. Title is set before Uri, and each raises its own notification.
        /// </summary>
        public void Init(NavObj nav)
        {
            Title = nav.Title;
            Uri = nav.Uri;
        }

        public class NavObj
        {
            public string Uri { get; set; }
            public string Title { get; set; }
        }
    }
}
