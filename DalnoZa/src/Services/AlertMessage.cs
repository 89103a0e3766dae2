namespace DalnoZa.Services
{
    /// <summary>
    /// An alert to show, sent through MessagingCenter under ID.
    /// </summary>
    public class AlertMessage
    {
        public const string ID = "AlertMessage";

        public string Title { get; set; }
        public string Message { get; set; }
    }
}
