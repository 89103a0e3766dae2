/*
 * View model for a progress popup whose message text is set through Init from a NavObj and read
 * through the Message property.
 */
namespace DalnoZa.Views.Shared
{
    public class ProgressMessageViewModel : PopupViewModel
    {
        private string _message;
        public string Message
        {
            get { return _message; }
            private set
            {
                // Returning on equal text avoids a redundant OnPropertyChanged call.
                if (string.Equals(_message, value))
                    return;
                _message = value;
                OnPropertyChanged(nameof(Message));
            }
        }

        public void Init(NavObj navObj)
        {
            Message = navObj.Message;
        }

        public class NavObj
        {
            public string Message { get; set; }
        }
    }
}
