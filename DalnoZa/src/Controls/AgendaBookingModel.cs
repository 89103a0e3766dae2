namespace DalnoZa.Controls
{
    /// <summary>
    /// A booking in an agenda day; the signed-in badge user's own bookings are marked.
    /// </summary>
    public class AgendaBookingModel : AvailabilityBookingModel
    {
        public bool IsNfcUserBooking { get; set; }
    }
}
