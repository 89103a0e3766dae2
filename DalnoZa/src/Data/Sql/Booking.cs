/*
 * Abstract base entity shared by bookings. It holds the booked span in UTC, with nullable
 * site-side times, and optional links to a booking type, division, color and repeat parent. It
 * also records who created the booking and whether it was made for another user or a visitor, plus
 * check-in state and Teams meeting details.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using System;

namespace DalnoZa.Data.Sql
{
    public abstract class Booking
    {
        /// <summary>
        /// The key is assigned by the code, not by the database, so every new booking needs its Id
        /// set before it is added.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id { get; set; }
        public ServiceType ServiceType { get; set; }

        public int? BookingTypeId { get; set; }
        public BookingType BookingType { get; set; }
        public string CostCode { get; set; }
        public string ProjectCode { get; set; }
        public int? DivisionId { get; set; }
        public Division Division { get; set; }
        public DateTime FromUtc { get; set; }
        public DateTime ToUtc { get; set; }
        public DateTime? FromSite { get; set; }
        public DateTime? ToSite { get; set; }
        public int? ColorId { get; set; }
        public Color Color { get; set; }
        public string Notes { get; set; }
        public bool IsPrivate { get; set; }
        /// <summary>
        /// Only the id is stored here; no navigation property points back to the parent booking.
        /// </summary>
        public int? RepeatParentId { get; set; }

        public int? CreatedByUserId { get; set; }
        /// <summary>
        /// The class has two navigations to User, so each one is tied to its own id column by this
        /// attribute.
        /// </summary>
        [ForeignKey(nameof(CreatedByUserId))]
        public User CreatedByUser { get; set; }

        public int? BookedOnBehalfOfUserId { get; set; }
        [ForeignKey(nameof(BookedOnBehalfOfUserId))]
        public User BookedOnBehalfOfUser { get; set; }

        public int? BookedOnBehalfOfVisitorId { get; set; }
        [ForeignKey(nameof(BookedOnBehalfOfVisitorId))]
        public Visitor BookedOnBehalfOfVisitor { get; set; }

        public bool CheckedIn { get; set; }
        public bool CheckedOut { get; set; }
        public string TeamsJoinURL { get; set; }
        public bool AddTeamsMeeting { get; set; }
    }

}
