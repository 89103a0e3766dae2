/*
 * Extends Booking with the room, which may be null, a title and an attendee count.
 */
namespace DalnoZa.Data.Sql
{
    public class RoomBooking : Booking
    {
        public int? RoomId { get; set; }
        public Room Room { get; set; }
        public string Title { get; set; }
        public int Attendees { get; set; }
    }
}
