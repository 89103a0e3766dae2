/*
 * Entity class for an app update, keyed by its build number, which the caller supplies, with a
 * Description and a Url.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DalnoZa.Data.Sql
{
    public class DeviceUpdate
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Build { get; set; }
        public string Description { get; set; }
        public string Url { get; set; }
    }
}
