/*
 * The desk kind of Booking, stored in the shared Booking table with ServiceType set to Desk.
 */
namespace DalnoZa.Data.Sql
{
    public class DeskBooking : Booking
    {
        public int? DeskId { get; set; }
        public Desk Desk { get; set; }
        public string DisplayName { get; set; }
    }
}
