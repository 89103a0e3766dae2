/*
 * Names a portal with a style and a default site id, and holds its SiteGroups; the database does
 * not generate its id.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DalnoZa.Data.Sql
{
    public class Portal
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id { get; set; }
        public string Name { get; set; }
        public string Style { get; set; }
        public int DefaultSiteId { get; set; }

        public IList<SiteGroup> SiteGroups { get; set; }
    }
}
