/*
 * Extends Booking with the booked parking space, which may be null, and the vehicle's make, model
 * and registration.
 */
namespace DalnoZa.Data.Sql
{
    public class ParkingSpaceBooking : Booking
    {
        public int? ParkingSpaceId { get; set; }
        public ParkingSpace ParkingSpace { get; set; }
        public string VehicleMake { get; set; }
        public string VehicleModel { get; set; }
        public string VehicleReg { get; set; }
    }
}
