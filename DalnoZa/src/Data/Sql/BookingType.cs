/*
 * Entity for a named booking type that may be tied to a site, with a display order and a flag
 * marking the default type.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DalnoZa.Data.Sql
{
    public class BookingType
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id { get; set; }

        public int? SiteId { get; set; }
        public Site Site { get; set; }

        public string Name { get; set; }
        public int DisplayOrder { get; set; }
        public bool IsDefault { get; set; }
    }

}
