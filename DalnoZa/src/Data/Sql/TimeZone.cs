/*
 * Entity mapping a caller-assigned Id to an IANA time zone name, which SiteDetail references.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DalnoZa.Data.Sql
{
    public class TimeZone
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id { get; set; }

        public string IanaName { get; set; }

    }
}
