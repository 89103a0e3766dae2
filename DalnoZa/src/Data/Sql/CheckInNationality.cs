/*
 * Entity class for one nationality choice, keyed by an id the caller supplies; DisplayOrder gives
 * its place in the list.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DalnoZa.Data.Sql
{
    public class CheckInNationality
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int NationalityId { get; set; }
        public string Nationality { get; set; }
        public int DisplayOrder { get; set; }
    }
}
