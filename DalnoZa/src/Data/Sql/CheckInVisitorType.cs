/*
 * Entity class for one visitor type, keyed by an id set by the caller, not generated by the
 * database.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DalnoZa.Data.Sql
{
    public class CheckInVisitorType
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int TypeId { get; set; }
        public string Name { get; set; }
    }
}
