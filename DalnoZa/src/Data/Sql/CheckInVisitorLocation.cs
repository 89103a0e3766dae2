/*
 * Entity class for one visitor location, keyed by an id the caller supplies rather than the
 * database.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DalnoZa.Data.Sql
{
    public class CheckInVisitorLocation
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int VisitorLocationId { get; set; }
        public string VisitorLocationName { get; set; }
    }
}
